namespace TexMiLAB
{
    partial class DatabaseExplorer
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseExplorer));
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.tabPanel = new MetroFramework.Controls.MetroTabControl();
            this.panelExplore = new MetroFramework.Controls.MetroTabPage();
            this.TextPanel = new System.Windows.Forms.Panel();
            this.Explore_lbProcessingStatus = new MetroFramework.Controls.MetroLabel();
            this.Explore_btSearchLoad = new MetroFramework.Controls.MetroButton();
            this.Explore_btClear = new MetroFramework.Controls.MetroButton();
            this.Explore_listTables = new MetroFramework.Controls.MetroComboBox();
            this.ContextMenu1 = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.toolStrip1ViewTable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1Separador = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1RenameTable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1DeleteTable = new System.Windows.Forms.ToolStripMenuItem();
            this.Explore_image = new System.Windows.Forms.PictureBox();
            this.Explore_lbTables = new MetroFramework.Controls.MetroLabel();
            this.Explore_btApply = new MetroFramework.Controls.MetroButton();
            this.panelHelp = new MetroFramework.Controls.MetroTabPage();
            this.Help_Browser = new System.Windows.Forms.WebBrowser();
            this.Help_rbExamples = new MetroFramework.Controls.MetroRadioButton();
            this.Help_rbTheory = new MetroFramework.Controls.MetroRadioButton();
            this.Help_image = new System.Windows.Forms.PictureBox();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.htmlToolTip1 = new MetroFramework.Drawing.Html.HtmlToolTip();
            this.tabPanel.SuspendLayout();
            this.panelExplore.SuspendLayout();
            this.ContextMenu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Explore_image)).BeginInit();
            this.panelHelp.SuspendLayout();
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
            this.btReturn.TabIndex = 7;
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
            this.tabPanel.Controls.Add(this.panelExplore);
            this.tabPanel.Controls.Add(this.panelHelp);
            this.tabPanel.FontSize = MetroFramework.MetroTabControlSize.Tall;
            this.tabPanel.ItemSize = new System.Drawing.Size(210, 43);
            this.tabPanel.Location = new System.Drawing.Point(33, 94);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.SelectedIndex = 1;
            this.tabPanel.Size = new System.Drawing.Size(1079, 623);
            this.tabPanel.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabPanel.Style = MetroFramework.MetroColorStyle.Blue;
            this.tabPanel.TabIndex = 8;
            this.tabPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tabPanel.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tabPanel.UseSelectable = true;
            // 
            // panelExplore
            // 
            this.panelExplore.Controls.Add(this.TextPanel);
            this.panelExplore.Controls.Add(this.Explore_lbProcessingStatus);
            this.panelExplore.Controls.Add(this.Explore_btSearchLoad);
            this.panelExplore.Controls.Add(this.Explore_btClear);
            this.panelExplore.Controls.Add(this.Explore_listTables);
            this.panelExplore.Controls.Add(this.Explore_image);
            this.panelExplore.Controls.Add(this.Explore_lbTables);
            this.panelExplore.Controls.Add(this.Explore_btApply);
            this.panelExplore.HorizontalScrollbarBarColor = true;
            this.panelExplore.HorizontalScrollbarHighlightOnWheel = false;
            this.panelExplore.HorizontalScrollbarSize = 10;
            this.panelExplore.Location = new System.Drawing.Point(4, 47);
            this.panelExplore.Name = "panelExplore";
            this.panelExplore.Size = new System.Drawing.Size(1071, 572);
            this.panelExplore.Style = MetroFramework.MetroColorStyle.Green;
            this.panelExplore.TabIndex = 1;
            this.panelExplore.Text = "Explore";
            this.panelExplore.Theme = MetroFramework.MetroThemeStyle.Light;
            this.panelExplore.VerticalScrollbarBarColor = true;
            this.panelExplore.VerticalScrollbarHighlightOnWheel = false;
            this.panelExplore.VerticalScrollbarSize = 10;
            // 
            // TextPanel
            // 
            this.TextPanel.BackColor = System.Drawing.Color.White;
            this.TextPanel.Location = new System.Drawing.Point(257, 125);
            this.TextPanel.Name = "TextPanel";
            this.TextPanel.Size = new System.Drawing.Size(800, 416);
            this.TextPanel.TabIndex = 26;
            // 
            // Explore_lbProcessingStatus
            // 
            this.Explore_lbProcessingStatus.AutoSize = true;
            this.Explore_lbProcessingStatus.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.Explore_lbProcessingStatus.Location = new System.Drawing.Point(257, 544);
            this.Explore_lbProcessingStatus.Name = "Explore_lbProcessingStatus";
            this.Explore_lbProcessingStatus.Size = new System.Drawing.Size(98, 25);
            this.Explore_lbProcessingStatus.TabIndex = 25;
            this.Explore_lbProcessingStatus.Text = "[processed]";
            this.Explore_lbProcessingStatus.Visible = false;
            // 
            // Explore_btSearchLoad
            // 
            this.Explore_btSearchLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Explore_btSearchLoad.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.Explore_btSearchLoad.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Explore_btSearchLoad.Location = new System.Drawing.Point(870, 70);
            this.Explore_btSearchLoad.Name = "Explore_btSearchLoad";
            this.Explore_btSearchLoad.Size = new System.Drawing.Size(187, 30);
            this.Explore_btSearchLoad.TabIndex = 23;
            this.Explore_btSearchLoad.Text = "Search and Load Dataset";
            this.htmlToolTip1.SetToolTip(this.Explore_btSearchLoad, resources.GetString("Explore_btSearchLoad.ToolTip"));
            this.Explore_btSearchLoad.UseSelectable = true;
            this.Explore_btSearchLoad.Click += new System.EventHandler(this.Explore_btLoad_Click);
            // 
            // Explore_btClear
            // 
            this.Explore_btClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Explore_btClear.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.Explore_btClear.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Explore_btClear.Location = new System.Drawing.Point(711, 70);
            this.Explore_btClear.Name = "Explore_btClear";
            this.Explore_btClear.Size = new System.Drawing.Size(107, 30);
            this.Explore_btClear.TabIndex = 22;
            this.Explore_btClear.Text = "Clear Tables";
            this.htmlToolTip1.SetToolTip(this.Explore_btClear, "Remove all datasets in the list and memory.");
            this.Explore_btClear.UseSelectable = true;
            this.Explore_btClear.Click += new System.EventHandler(this.Explore_btClear_Click);
            // 
            // Explore_listTables
            // 
            this.Explore_listTables.ContextMenuStrip = this.ContextMenu1;
            this.Explore_listTables.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.Explore_listTables.FormattingEnabled = true;
            this.Explore_listTables.ItemHeight = 29;
            this.Explore_listTables.Location = new System.Drawing.Point(337, 70);
            this.Explore_listTables.Name = "Explore_listTables";
            this.Explore_listTables.Size = new System.Drawing.Size(355, 35);
            this.Explore_listTables.Sorted = true;
            this.Explore_listTables.TabIndex = 19;
            this.Explore_listTables.UseSelectable = true;
            // 
            // ContextMenu1
            // 
            this.ContextMenu1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip1ViewTable,
            this.toolStrip1Separador,
            this.toolStrip1RenameTable,
            this.toolStrip1DeleteTable});
            this.ContextMenu1.Name = "ContextMenu";
            this.ContextMenu1.Size = new System.Drawing.Size(149, 76);
            // 
            // toolStrip1ViewTable
            // 
            this.toolStrip1ViewTable.Name = "toolStrip1ViewTable";
            this.toolStrip1ViewTable.Size = new System.Drawing.Size(148, 22);
            this.toolStrip1ViewTable.Text = "View Table";
            this.toolStrip1ViewTable.Click += new System.EventHandler(this.toolStrip1ViewTable_Click);
            // 
            // toolStrip1Separador
            // 
            this.toolStrip1Separador.Name = "toolStrip1Separador";
            this.toolStrip1Separador.Size = new System.Drawing.Size(145, 6);
            // 
            // toolStrip1RenameTable
            // 
            this.toolStrip1RenameTable.Name = "toolStrip1RenameTable";
            this.toolStrip1RenameTable.Size = new System.Drawing.Size(148, 22);
            this.toolStrip1RenameTable.Text = "Rename Table";
            this.toolStrip1RenameTable.Click += new System.EventHandler(this.toolStrip1RenameTable_Click);
            // 
            // toolStrip1DeleteTable
            // 
            this.toolStrip1DeleteTable.Name = "toolStrip1DeleteTable";
            this.toolStrip1DeleteTable.Size = new System.Drawing.Size(148, 22);
            this.toolStrip1DeleteTable.Text = "Delete Table";
            this.toolStrip1DeleteTable.Click += new System.EventHandler(this.toolStrip1DeleteTable_Click);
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
            // Explore_lbTables
            // 
            this.Explore_lbTables.AutoSize = true;
            this.Explore_lbTables.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.Explore_lbTables.Location = new System.Drawing.Point(252, 70);
            this.Explore_lbTables.Name = "Explore_lbTables";
            this.Explore_lbTables.Size = new System.Drawing.Size(61, 25);
            this.Explore_lbTables.TabIndex = 7;
            this.Explore_lbTables.Text = "Tables:";
            // 
            // Explore_btApply
            // 
            this.Explore_btApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Explore_btApply.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.Explore_btApply.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Explore_btApply.Location = new System.Drawing.Point(30, 125);
            this.Explore_btApply.Name = "Explore_btApply";
            this.Explore_btApply.Size = new System.Drawing.Size(190, 32);
            this.Explore_btApply.TabIndex = 2;
            this.Explore_btApply.Text = "Apply SQL";
            this.htmlToolTip1.SetToolTip(this.Explore_btApply, "Apply the SQL statement(s) to the datasets.");
            this.Explore_btApply.UseSelectable = true;
            this.Explore_btApply.Click += new System.EventHandler(this.Explore_btApply_Click);
            // 
            // panelHelp
            // 
            this.panelHelp.Controls.Add(this.Help_Browser);
            this.panelHelp.Controls.Add(this.Help_rbExamples);
            this.panelHelp.Controls.Add(this.Help_rbTheory);
            this.panelHelp.Controls.Add(this.Help_image);
            this.panelHelp.HorizontalScrollbarBarColor = true;
            this.panelHelp.HorizontalScrollbarHighlightOnWheel = false;
            this.panelHelp.HorizontalScrollbarSize = 10;
            this.panelHelp.Location = new System.Drawing.Point(4, 47);
            this.panelHelp.Name = "panelHelp";
            this.panelHelp.Size = new System.Drawing.Size(1071, 572);
            this.panelHelp.TabIndex = 6;
            this.panelHelp.Text = "Help";
            this.panelHelp.VerticalScrollbarBarColor = true;
            this.panelHelp.VerticalScrollbarHighlightOnWheel = false;
            this.panelHelp.VerticalScrollbarSize = 10;
            // 
            // Help_Browser
            // 
            this.Help_Browser.Location = new System.Drawing.Point(3, 106);
            this.Help_Browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.Help_Browser.Name = "Help_Browser";
            this.Help_Browser.Size = new System.Drawing.Size(1065, 450);
            this.Help_Browser.TabIndex = 25;
            // 
            // Help_rbExamples
            // 
            this.Help_rbExamples.AutoSize = true;
            this.Help_rbExamples.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Help_rbExamples.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.Help_rbExamples.Location = new System.Drawing.Point(331, 31);
            this.Help_rbExamples.Name = "Help_rbExamples";
            this.Help_rbExamples.Size = new System.Drawing.Size(102, 25);
            this.Help_rbExamples.TabIndex = 24;
            this.Help_rbExamples.Text = "Examples";
            this.Help_rbExamples.UseSelectable = true;
            this.Help_rbExamples.CheckedChanged += new System.EventHandler(this.Help_rb_CheckedChanged);
            // 
            // Help_rbTheory
            // 
            this.Help_rbTheory.AutoSize = true;
            this.Help_rbTheory.Checked = true;
            this.Help_rbTheory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Help_rbTheory.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.Help_rbTheory.Location = new System.Drawing.Point(206, 31);
            this.Help_rbTheory.Name = "Help_rbTheory";
            this.Help_rbTheory.Size = new System.Drawing.Size(82, 25);
            this.Help_rbTheory.TabIndex = 23;
            this.Help_rbTheory.TabStop = true;
            this.Help_rbTheory.Text = "Theory";
            this.Help_rbTheory.UseSelectable = true;
            this.Help_rbTheory.CheckedChanged += new System.EventHandler(this.Help_rb_CheckedChanged);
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
            // openFile
            // 
            this.openFile.Filter = "CSV files (*.csv)|*.csv;";
            this.openFile.Title = "Open Dataset";
            // 
            // htmlToolTip1
            // 
            this.htmlToolTip1.AutoPopDelay = 10000;
            this.htmlToolTip1.InitialDelay = 500;
            this.htmlToolTip1.IsBalloon = true;
            this.htmlToolTip1.OwnerDraw = true;
            this.htmlToolTip1.ReshowDelay = 100;
            // 
            // DatabaseExplorer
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
            this.Name = "DatabaseExplorer";
            this.Resizable = false;
            this.Text = "Database Explorer";
            this.htmlToolTip1.SetToolTip(this, "This should be a tab-delimited CSV file encoded in ANSI.\r\nMoreover, the names of fields should be placed in the first line.");
            this.tabPanel.ResumeLayout(false);
            this.panelExplore.ResumeLayout(false);
            this.panelExplore.PerformLayout();
            this.ContextMenu1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Explore_image)).EndInit();
            this.panelHelp.ResumeLayout(false);
            this.panelHelp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Help_image)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTile btReturn;
        private MetroFramework.Controls.MetroTabControl tabPanel;
        private MetroFramework.Controls.MetroTabPage panelExplore;
        private System.Windows.Forms.PictureBox Explore_image;
        private MetroFramework.Controls.MetroLabel Explore_lbTables;
        private MetroFramework.Controls.MetroButton Explore_btApply;
        private MetroFramework.Controls.MetroTabPage panelHelp;
        private MetroFramework.Controls.MetroRadioButton Help_rbExamples;
        private MetroFramework.Controls.MetroRadioButton Help_rbTheory;
        private System.Windows.Forms.PictureBox Help_image;
        private System.Windows.Forms.WebBrowser Help_Browser;
        private MetroFramework.Controls.MetroComboBox Explore_listTables;
        private System.Windows.Forms.OpenFileDialog openFile;
        private MetroFramework.Controls.MetroButton Explore_btClear;
        private MetroFramework.Controls.MetroContextMenu ContextMenu1;
        private MetroFramework.Drawing.Html.HtmlToolTip htmlToolTip1;
        private System.Windows.Forms.ToolStripMenuItem toolStrip1DeleteTable;
        private MetroFramework.Controls.MetroButton Explore_btSearchLoad;
        private System.Windows.Forms.ToolStripMenuItem toolStrip1ViewTable;
        private System.Windows.Forms.ToolStripSeparator toolStrip1Separador;
        private System.Windows.Forms.ToolStripMenuItem toolStrip1RenameTable;
        private MetroFramework.Controls.MetroLabel Explore_lbProcessingStatus;
        private System.Windows.Forms.Panel TextPanel;
    }
}
