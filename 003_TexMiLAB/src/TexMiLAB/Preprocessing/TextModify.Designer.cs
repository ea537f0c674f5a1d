namespace TexMiLAB.Preprocessing
{
    partial class TextModify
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextModify));
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rbMultiple = new MetroFramework.Controls.MetroRadioButton();
            this.rbSingle = new MetroFramework.Controls.MetroRadioButton();
            this.txtTarget = new MetroFramework.Controls.MetroTextBox();
            this.btSearchTarget = new MetroFramework.Controls.MetroButton();
            this.lbTarget = new MetroFramework.Controls.MetroLabel();
            this.txtSource = new MetroFramework.Controls.MetroTextBox();
            this.btSearchSource = new MetroFramework.Controls.MetroButton();
            this.lbSource = new MetroFramework.Controls.MetroLabel();
            this.panel1 = new MetroFramework.Controls.MetroPanel();
            this.btExecute = new MetroFramework.Controls.MetroButton();
            this.panel4 = new MetroFramework.Controls.MetroPanel();
            this.lbEncoding = new MetroFramework.Controls.MetroLabel();
            this.rbEncode = new MetroFramework.Controls.MetroRadioButton();
            this.btRegexTester = new MetroFramework.Controls.MetroButton();
            this.panel3 = new MetroFramework.Controls.MetroPanel();
            this.lbNewString = new MetroFramework.Controls.MetroLabel();
            this.txtRegex = new MetroFramework.Controls.MetroTextBox();
            this.panel2 = new MetroFramework.Controls.MetroPanel();
            this.lbTypeSeparator = new MetroFramework.Controls.MetroLabel();
            this.rbDirectionRight = new MetroFramework.Controls.MetroRadioButton();
            this.rbDirectionDown = new MetroFramework.Controls.MetroRadioButton();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.txtSeparator = new MetroFramework.Controls.MetroTextBox();
            this.rbReplace = new MetroFramework.Controls.MetroRadioButton();
            this.rbSplit = new MetroFramework.Controls.MetroRadioButton();
            this.rbJoin = new MetroFramework.Controls.MetroRadioButton();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.lbMaxLength = new MetroFramework.Controls.MetroLabel();
            this.txtMaxLength = new MetroFramework.Controls.MetroTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btReturn
            // 
            this.btReturn.ActiveControl = null;
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.Location = new System.Drawing.Point(1052, 6);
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
            this.pictureBox1.Location = new System.Drawing.Point(23, 83);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 87;
            this.pictureBox1.TabStop = false;
            // 
            // rbMultiple
            // 
            this.rbMultiple.AutoSize = true;
            this.rbMultiple.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbMultiple.Location = new System.Drawing.Point(849, 180);
            this.rbMultiple.Name = "rbMultiple";
            this.rbMultiple.Size = new System.Drawing.Size(92, 25);
            this.rbMultiple.TabIndex = 103;
            this.rbMultiple.Text = "multiple";
            this.rbMultiple.UseSelectable = true;
            // 
            // rbSingle
            // 
            this.rbSingle.AutoSize = true;
            this.rbSingle.Checked = true;
            this.rbSingle.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbSingle.Location = new System.Drawing.Point(756, 180);
            this.rbSingle.Name = "rbSingle";
            this.rbSingle.Size = new System.Drawing.Size(74, 25);
            this.rbSingle.TabIndex = 102;
            this.rbSingle.TabStop = true;
            this.rbSingle.Text = "single";
            this.rbSingle.UseSelectable = true;
            // 
            // txtTarget
            // 
            this.txtTarget.CustomButton.Image = null;
            this.txtTarget.CustomButton.Location = new System.Drawing.Point(730, 2);
            this.txtTarget.CustomButton.Name = "";
            this.txtTarget.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtTarget.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTarget.CustomButton.TabIndex = 1;
            this.txtTarget.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTarget.CustomButton.UseSelectable = true;
            this.txtTarget.CustomButton.Visible = false;
            this.txtTarget.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTarget.Lines = new string[0];
            this.txtTarget.Location = new System.Drawing.Point(183, 276);
            this.txtTarget.MaxLength = 32767;
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.PasswordChar = '\0';
            this.txtTarget.ReadOnly = true;
            this.txtTarget.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTarget.SelectedText = "";
            this.txtTarget.SelectionLength = 0;
            this.txtTarget.SelectionStart = 0;
            this.txtTarget.ShortcutsEnabled = true;
            this.txtTarget.Size = new System.Drawing.Size(758, 30);
            this.txtTarget.TabIndex = 101;
            this.txtTarget.UseSelectable = true;
            this.txtTarget.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTarget.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btSearchTarget
            // 
            this.btSearchTarget.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearchTarget.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSearchTarget.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSearchTarget.Location = new System.Drawing.Point(947, 278);
            this.btSearchTarget.Name = "btSearchTarget";
            this.btSearchTarget.Size = new System.Drawing.Size(75, 30);
            this.btSearchTarget.TabIndex = 100;
            this.btSearchTarget.Text = "search";
            this.btSearchTarget.UseSelectable = true;
            this.btSearchTarget.Click += new System.EventHandler(this.btSearchTarget_Click);
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbTarget.Location = new System.Drawing.Point(109, 276);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(61, 25);
            this.lbTarget.TabIndex = 99;
            this.lbTarget.Text = "Target:";
            // 
            // txtSource
            // 
            this.txtSource.CustomButton.Image = null;
            this.txtSource.CustomButton.Location = new System.Drawing.Point(730, 2);
            this.txtSource.CustomButton.Name = "";
            this.txtSource.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtSource.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSource.CustomButton.TabIndex = 1;
            this.txtSource.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSource.CustomButton.UseSelectable = true;
            this.txtSource.CustomButton.Visible = false;
            this.txtSource.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtSource.Lines = new string[0];
            this.txtSource.Location = new System.Drawing.Point(183, 217);
            this.txtSource.MaxLength = 32767;
            this.txtSource.Name = "txtSource";
            this.txtSource.PasswordChar = '\0';
            this.txtSource.ReadOnly = true;
            this.txtSource.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSource.SelectedText = "";
            this.txtSource.SelectionLength = 0;
            this.txtSource.SelectionStart = 0;
            this.txtSource.ShortcutsEnabled = true;
            this.txtSource.Size = new System.Drawing.Size(758, 30);
            this.txtSource.TabIndex = 98;
            this.txtSource.UseSelectable = true;
            this.txtSource.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtSource.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btSearchSource
            // 
            this.btSearchSource.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearchSource.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSearchSource.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSearchSource.Location = new System.Drawing.Point(947, 219);
            this.btSearchSource.Name = "btSearchSource";
            this.btSearchSource.Size = new System.Drawing.Size(75, 30);
            this.btSearchSource.TabIndex = 97;
            this.btSearchSource.Text = "search";
            this.btSearchSource.UseSelectable = true;
            this.btSearchSource.Click += new System.EventHandler(this.btSearchSource_Click);
            // 
            // lbSource
            // 
            this.lbSource.AutoSize = true;
            this.lbSource.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbSource.Location = new System.Drawing.Point(109, 217);
            this.lbSource.Name = "lbSource";
            this.lbSource.Size = new System.Drawing.Size(68, 25);
            this.lbSource.TabIndex = 96;
            this.lbSource.Text = "Source:";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btExecute);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.rbEncode);
            this.panel1.Controls.Add(this.btRegexTester);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.rbReplace);
            this.panel1.Controls.Add(this.rbSplit);
            this.panel1.Controls.Add(this.rbJoin);
            this.panel1.HorizontalScrollbarBarColor = true;
            this.panel1.HorizontalScrollbarHighlightOnWheel = false;
            this.panel1.HorizontalScrollbarSize = 10;
            this.panel1.Location = new System.Drawing.Point(111, 381);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(830, 302);
            this.panel1.TabIndex = 104;
            this.panel1.VerticalScrollbarBarColor = true;
            this.panel1.VerticalScrollbarHighlightOnWheel = false;
            this.panel1.VerticalScrollbarSize = 10;
            // 
            // btExecute
            // 
            this.btExecute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExecute.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btExecute.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btExecute.Location = new System.Drawing.Point(696, 257);
            this.btExecute.Name = "btExecute";
            this.btExecute.Size = new System.Drawing.Size(105, 29);
            this.btExecute.TabIndex = 109;
            this.btExecute.Text = "execute";
            this.btExecute.UseSelectable = true;
            this.btExecute.Click += new System.EventHandler(this.btExecute_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lbEncoding);
            this.panel4.HorizontalScrollbarBarColor = true;
            this.panel4.HorizontalScrollbarHighlightOnWheel = false;
            this.panel4.HorizontalScrollbarSize = 10;
            this.panel4.Location = new System.Drawing.Point(18, 142);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(793, 46);
            this.panel4.TabIndex = 108;
            this.panel4.VerticalScrollbarBarColor = true;
            this.panel4.VerticalScrollbarHighlightOnWheel = false;
            this.panel4.VerticalScrollbarSize = 10;
            this.panel4.Visible = false;
            // 
            // lbEncoding
            // 
            this.lbEncoding.AutoSize = true;
            this.lbEncoding.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbEncoding.Location = new System.Drawing.Point(60, 13);
            this.lbEncoding.Name = "lbEncoding";
            this.lbEncoding.Size = new System.Drawing.Size(356, 25);
            this.lbEncoding.TabIndex = 105;
            this.lbEncoding.Text = "Encoding to ISO-8859-1 and normalizing EOL";
            // 
            // rbEncode
            // 
            this.rbEncode.AutoSize = true;
            this.rbEncode.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbEncode.Location = new System.Drawing.Point(425, 27);
            this.rbEncode.Name = "rbEncode";
            this.rbEncode.Size = new System.Drawing.Size(86, 25);
            this.rbEncode.TabIndex = 107;
            this.rbEncode.Text = "Encode";
            this.rbEncode.UseSelectable = true;
            this.rbEncode.CheckedChanged += new System.EventHandler(this.rbEncode_CheckedChanged);
            // 
            // btRegexTester
            // 
            this.btRegexTester.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRegexTester.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btRegexTester.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btRegexTester.Location = new System.Drawing.Point(692, 23);
            this.btRegexTester.Name = "btRegexTester";
            this.btRegexTester.Size = new System.Drawing.Size(109, 29);
            this.btRegexTester.TabIndex = 106;
            this.btRegexTester.Text = "regex tester";
            this.btRegexTester.UseSelectable = true;
            this.btRegexTester.Click += new System.EventHandler(this.btRegexTester_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbNewString);
            this.panel3.Controls.Add(this.txtRegex);
            this.panel3.HorizontalScrollbarBarColor = true;
            this.panel3.HorizontalScrollbarHighlightOnWheel = false;
            this.panel3.HorizontalScrollbarSize = 10;
            this.panel3.Location = new System.Drawing.Point(64, 66);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(626, 223);
            this.panel3.TabIndex = 105;
            this.panel3.VerticalScrollbarBarColor = true;
            this.panel3.VerticalScrollbarHighlightOnWheel = false;
            this.panel3.VerticalScrollbarSize = 10;
            // 
            // lbNewString
            // 
            this.lbNewString.AutoSize = true;
            this.lbNewString.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbNewString.Location = new System.Drawing.Point(12, 9);
            this.lbNewString.Name = "lbNewString";
            this.lbNewString.Size = new System.Drawing.Size(336, 25);
            this.lbNewString.TabIndex = 20;
            this.lbNewString.Text = "Replace regex matches WITH literal strings:";
            // 
            // txtRegex
            // 
            this.txtRegex.CustomButton.Image = null;
            this.txtRegex.CustomButton.Location = new System.Drawing.Point(420, 1);
            this.txtRegex.CustomButton.Name = "";
            this.txtRegex.CustomButton.Size = new System.Drawing.Size(181, 181);
            this.txtRegex.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRegex.CustomButton.TabIndex = 1;
            this.txtRegex.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRegex.CustomButton.UseSelectable = true;
            this.txtRegex.CustomButton.Visible = false;
            this.txtRegex.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtRegex.Lines = new string[0];
            this.txtRegex.Location = new System.Drawing.Point(10, 37);
            this.txtRegex.MaxLength = 32767;
            this.txtRegex.Multiline = true;
            this.txtRegex.Name = "txtRegex";
            this.txtRegex.PasswordChar = '\0';
            this.txtRegex.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRegex.SelectedText = "";
            this.txtRegex.SelectionLength = 0;
            this.txtRegex.SelectionStart = 0;
            this.txtRegex.ShortcutsEnabled = true;
            this.txtRegex.Size = new System.Drawing.Size(602, 183);
            this.txtRegex.TabIndex = 17;
            this.txtRegex.UseSelectable = true;
            this.txtRegex.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtRegex.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbMaxLength);
            this.panel2.Controls.Add(this.txtMaxLength);
            this.panel2.Controls.Add(this.lbTypeSeparator);
            this.panel2.Controls.Add(this.rbDirectionRight);
            this.panel2.Controls.Add(this.rbDirectionDown);
            this.panel2.Controls.Add(this.metroLabel1);
            this.panel2.Controls.Add(this.txtSeparator);
            this.panel2.HorizontalScrollbarBarColor = true;
            this.panel2.HorizontalScrollbarHighlightOnWheel = false;
            this.panel2.HorizontalScrollbarSize = 10;
            this.panel2.Location = new System.Drawing.Point(18, 90);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(793, 108);
            this.panel2.TabIndex = 104;
            this.panel2.VerticalScrollbarBarColor = true;
            this.panel2.VerticalScrollbarHighlightOnWheel = false;
            this.panel2.VerticalScrollbarSize = 10;
            this.panel2.Visible = false;
            // 
            // lbTypeSeparator
            // 
            this.lbTypeSeparator.AutoSize = true;
            this.lbTypeSeparator.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbTypeSeparator.Location = new System.Drawing.Point(407, 13);
            this.lbTypeSeparator.Name = "lbTypeSeparator";
            this.lbTypeSeparator.Size = new System.Drawing.Size(63, 25);
            this.lbTypeSeparator.TabIndex = 108;
            this.lbTypeSeparator.Text = "[literal]";
            // 
            // rbDirectionRight
            // 
            this.rbDirectionRight.AutoSize = true;
            this.rbDirectionRight.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbDirectionRight.Location = new System.Drawing.Point(567, 18);
            this.rbDirectionRight.Name = "rbDirectionRight";
            this.rbDirectionRight.Size = new System.Drawing.Size(65, 25);
            this.rbDirectionRight.TabIndex = 107;
            this.rbDirectionRight.Text = "right";
            this.rbDirectionRight.UseSelectable = true;
            // 
            // rbDirectionDown
            // 
            this.rbDirectionDown.AutoSize = true;
            this.rbDirectionDown.Checked = true;
            this.rbDirectionDown.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbDirectionDown.Location = new System.Drawing.Point(488, 18);
            this.rbDirectionDown.Name = "rbDirectionDown";
            this.rbDirectionDown.Size = new System.Drawing.Size(73, 25);
            this.rbDirectionDown.TabIndex = 106;
            this.rbDirectionDown.TabStop = true;
            this.rbDirectionDown.Text = "down";
            this.rbDirectionDown.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.Location = new System.Drawing.Point(60, 13);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(90, 25);
            this.metroLabel1.TabIndex = 105;
            this.metroLabel1.Text = "Separator:";
            // 
            // txtSeparator
            // 
            this.txtSeparator.CustomButton.Image = null;
            this.txtSeparator.CustomButton.Location = new System.Drawing.Point(223, 2);
            this.txtSeparator.CustomButton.Name = "";
            this.txtSeparator.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtSeparator.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSeparator.CustomButton.TabIndex = 1;
            this.txtSeparator.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSeparator.CustomButton.UseSelectable = true;
            this.txtSeparator.CustomButton.Visible = false;
            this.txtSeparator.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtSeparator.Lines = new string[0];
            this.txtSeparator.Location = new System.Drawing.Point(150, 13);
            this.txtSeparator.MaxLength = 32767;
            this.txtSeparator.Name = "txtSeparator";
            this.txtSeparator.PasswordChar = '\0';
            this.txtSeparator.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSeparator.SelectedText = "";
            this.txtSeparator.SelectionLength = 0;
            this.txtSeparator.SelectionStart = 0;
            this.txtSeparator.ShortcutsEnabled = true;
            this.txtSeparator.Size = new System.Drawing.Size(251, 30);
            this.txtSeparator.TabIndex = 104;
            this.txtSeparator.UseSelectable = true;
            this.txtSeparator.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtSeparator.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // rbReplace
            // 
            this.rbReplace.AutoSize = true;
            this.rbReplace.Checked = true;
            this.rbReplace.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbReplace.Location = new System.Drawing.Point(301, 27);
            this.rbReplace.Name = "rbReplace";
            this.rbReplace.Size = new System.Drawing.Size(88, 25);
            this.rbReplace.TabIndex = 22;
            this.rbReplace.TabStop = true;
            this.rbReplace.Text = "Replace";
            this.rbReplace.UseSelectable = true;
            this.rbReplace.CheckedChanged += new System.EventHandler(this.rbModify_CheckedChanged);
            // 
            // rbSplit
            // 
            this.rbSplit.AutoSize = true;
            this.rbSplit.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbSplit.Location = new System.Drawing.Point(191, 27);
            this.rbSplit.Name = "rbSplit";
            this.rbSplit.Size = new System.Drawing.Size(63, 25);
            this.rbSplit.TabIndex = 21;
            this.rbSplit.Text = "Split";
            this.rbSplit.UseSelectable = true;
            this.rbSplit.CheckedChanged += new System.EventHandler(this.rbSplit_CheckedChanged);
            // 
            // rbJoin
            // 
            this.rbJoin.AutoSize = true;
            this.rbJoin.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbJoin.Location = new System.Drawing.Point(84, 27);
            this.rbJoin.Name = "rbJoin";
            this.rbJoin.Size = new System.Drawing.Size(59, 25);
            this.rbJoin.TabIndex = 20;
            this.rbJoin.Text = "Join";
            this.rbJoin.UseSelectable = true;
            this.rbJoin.CheckedChanged += new System.EventHandler(this.rbJoin_CheckedChanged);
            // 
            // openFile
            // 
            this.openFile.Title = "Open Dataset";
            // 
            // lbMaxLength
            // 
            this.lbMaxLength.AutoSize = true;
            this.lbMaxLength.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbMaxLength.Location = new System.Drawing.Point(60, 63);
            this.lbMaxLength.Name = "lbMaxLength";
            this.lbMaxLength.Size = new System.Drawing.Size(68, 25);
            this.lbMaxLength.TabIndex = 110;
            this.lbMaxLength.Text = "Length:";
            // 
            // txtMaxLength
            // 
            this.txtMaxLength.CustomButton.Image = null;
            this.txtMaxLength.CustomButton.Location = new System.Drawing.Point(90, 2);
            this.txtMaxLength.CustomButton.Name = "";
            this.txtMaxLength.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtMaxLength.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtMaxLength.CustomButton.TabIndex = 1;
            this.txtMaxLength.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtMaxLength.CustomButton.UseSelectable = true;
            this.txtMaxLength.CustomButton.Visible = false;
            this.txtMaxLength.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtMaxLength.Lines = new string[0];
            this.txtMaxLength.Location = new System.Drawing.Point(150, 63);
            this.txtMaxLength.MaxLength = 32767;
            this.txtMaxLength.Name = "txtMaxLength";
            this.txtMaxLength.PasswordChar = '\0';
            this.txtMaxLength.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMaxLength.SelectedText = "";
            this.txtMaxLength.SelectionLength = 0;
            this.txtMaxLength.SelectionStart = 0;
            this.txtMaxLength.ShortcutsEnabled = true;
            this.txtMaxLength.Size = new System.Drawing.Size(118, 30);
            this.txtMaxLength.TabIndex = 109;
            this.txtMaxLength.UseSelectable = true;
            this.txtMaxLength.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtMaxLength.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1135, 740);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.rbMultiple);
            this.Controls.Add(this.rbSingle);
            this.Controls.Add(this.txtTarget);
            this.Controls.Add(this.btSearchTarget);
            this.Controls.Add(this.lbTarget);
            this.Controls.Add(this.txtSource);
            this.Controls.Add(this.btSearchSource);
            this.Controls.Add(this.lbSource);
            this.Controls.Add(this.btReturn);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextModify";
            this.Resizable = false;
            this.Text = "Text Modify";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroTile btReturn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroFramework.Controls.MetroRadioButton rbMultiple;
        private MetroFramework.Controls.MetroRadioButton rbSingle;
        private MetroFramework.Controls.MetroTextBox txtTarget;
        private MetroFramework.Controls.MetroButton btSearchTarget;
        private MetroFramework.Controls.MetroLabel lbTarget;
        private MetroFramework.Controls.MetroTextBox txtSource;
        private MetroFramework.Controls.MetroButton btSearchSource;
        private MetroFramework.Controls.MetroLabel lbSource;
        private MetroFramework.Controls.MetroPanel panel1;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private MetroFramework.Controls.MetroRadioButton rbJoin;
        private MetroFramework.Controls.MetroRadioButton rbReplace;
        private MetroFramework.Controls.MetroRadioButton rbSplit;
        private MetroFramework.Controls.MetroPanel panel3;
        private MetroFramework.Controls.MetroLabel lbNewString;
        private MetroFramework.Controls.MetroTextBox txtRegex;
        private MetroFramework.Controls.MetroPanel panel2;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox txtSeparator;
        private MetroFramework.Controls.MetroRadioButton rbDirectionRight;
        private MetroFramework.Controls.MetroRadioButton rbDirectionDown;
        private MetroFramework.Controls.MetroLabel lbTypeSeparator;
        private MetroFramework.Controls.MetroButton btRegexTester;
        private MetroFramework.Controls.MetroPanel panel4;
        private MetroFramework.Controls.MetroLabel lbEncoding;
        private MetroFramework.Controls.MetroRadioButton rbEncode;
        private MetroFramework.Controls.MetroButton btExecute;
        private MetroFramework.Controls.MetroLabel lbMaxLength;
        private MetroFramework.Controls.MetroTextBox txtMaxLength;
    }
}
