namespace XmlVisualizer
{
    partial class XML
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XML));
            this.tabVistas = new System.Windows.Forms.TabControl();
            this.tabXml = new System.Windows.Forms.TabPage();
            this.btExamples1 = new System.Windows.Forms.LinkLabel();
            this.panelEditor1 = new System.Windows.Forms.Panel();
            this.XMLEditorControl = new ICSharpCode.TextEditor.TextEditorControl();
            this.validateButton1 = new System.Windows.Forms.Button();
            this.saveAsEditButton1 = new System.Windows.Forms.Button();
            this.saveEditButton1 = new System.Windows.Forms.Button();
            this.XMLFileTextBox = new System.Windows.Forms.TextBox();
            this.newFileXmlButton = new System.Windows.Forms.Button();
            this.selectXMLFileButton = new System.Windows.Forms.Button();
            this.inputFileLabel1 = new System.Windows.Forms.Label();
            this.tabXPath = new System.Windows.Forms.TabPage();
            this.saveAsEditButton3 = new System.Windows.Forms.Button();
            this.treeResult = new System.Windows.Forms.TreeView();
            this.XPathFileTextBox = new System.Windows.Forms.TextBox();
            this.applyXpathButton = new System.Windows.Forms.Button();
            this.xPathLabel = new System.Windows.Forms.Label();
            this.btAbrirXml2 = new System.Windows.Forms.Button();
            this.XMLFileTextBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabXSL = new System.Windows.Forms.TabPage();
            this.btExamples2 = new System.Windows.Forms.LinkLabel();
            this.panelEditor2 = new System.Windows.Forms.Panel();
            this.XSLEditorControl = new ICSharpCode.TextEditor.TextEditorControl();
            this.validateButton2 = new System.Windows.Forms.Button();
            this.saveAsEditButton2 = new System.Windows.Forms.Button();
            this.saveEditButton2 = new System.Windows.Forms.Button();
            this.XSLFileTextBox = new System.Windows.Forms.TextBox();
            this.newFileXSLButton = new System.Windows.Forms.Button();
            this.SelectXSLFileButton = new System.Windows.Forms.Button();
            this.inputFileLabel2 = new System.Windows.Forms.Label();
            this.tabTransform = new System.Windows.Forms.TabPage();
            this.btExamples4 = new System.Windows.Forms.LinkLabel();
            this.btExamples3 = new System.Windows.Forms.LinkLabel();
            this.rbMultiple = new System.Windows.Forms.RadioButton();
            this.rbSingle = new System.Windows.Forms.RadioButton();
            this.txtTransformResult = new System.Windows.Forms.TextBox();
            this.outputTypes = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btSaveXSLTransform = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btAplicar = new System.Windows.Forms.Button();
            this.htmlTransformResult = new System.Windows.Forms.WebBrowser();
            this.btAbrirXsl = new System.Windows.Forms.Button();
            this.btAbrirXml = new System.Windows.Forms.Button();
            this.txtXSLFile = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtXML = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.tabVistas.SuspendLayout();
            this.tabXml.SuspendLayout();
            this.panelEditor1.SuspendLayout();
            this.tabXPath.SuspendLayout();
            this.tabXSL.SuspendLayout();
            this.panelEditor2.SuspendLayout();
            this.tabTransform.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabVistas
            // 
            this.tabVistas.Controls.Add(this.tabXml);
            this.tabVistas.Controls.Add(this.tabXPath);
            this.tabVistas.Controls.Add(this.tabXSL);
            this.tabVistas.Controls.Add(this.tabTransform);
            this.tabVistas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabVistas.ItemSize = new System.Drawing.Size(80, 30);
            this.tabVistas.Location = new System.Drawing.Point(9, 27);
            this.tabVistas.Name = "tabVistas";
            this.tabVistas.SelectedIndex = 0;
            this.tabVistas.Size = new System.Drawing.Size(1328, 620);
            this.tabVistas.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabVistas.TabIndex = 31;
            // 
            // tabXml
            // 
            this.tabXml.Controls.Add(this.btExamples1);
            this.tabXml.Controls.Add(this.panelEditor1);
            this.tabXml.Controls.Add(this.XMLFileTextBox);
            this.tabXml.Controls.Add(this.newFileXmlButton);
            this.tabXml.Controls.Add(this.selectXMLFileButton);
            this.tabXml.Controls.Add(this.inputFileLabel1);
            this.tabXml.Location = new System.Drawing.Point(4, 34);
            this.tabXml.Name = "tabXml";
            this.tabXml.Padding = new System.Windows.Forms.Padding(3);
            this.tabXml.Size = new System.Drawing.Size(1320, 582);
            this.tabXml.TabIndex = 0;
            this.tabXml.Text = "XML";
            this.tabXml.UseVisualStyleBackColor = true;
            // 
            // btExamples1
            // 
            this.btExamples1.AutoSize = true;
            this.btExamples1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btExamples1.Location = new System.Drawing.Point(1153, 35);
            this.btExamples1.Name = "btExamples1";
            this.btExamples1.Size = new System.Drawing.Size(68, 16);
            this.btExamples1.TabIndex = 58;
            this.btExamples1.TabStop = true;
            this.btExamples1.Text = "Examples";
            this.btExamples1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btExamples1_LinkClicked);
            // 
            // panelEditor1
            // 
            this.panelEditor1.Controls.Add(this.XMLEditorControl);
            this.panelEditor1.Controls.Add(this.validateButton1);
            this.panelEditor1.Controls.Add(this.saveAsEditButton1);
            this.panelEditor1.Controls.Add(this.saveEditButton1);
            this.panelEditor1.Location = new System.Drawing.Point(6, 51);
            this.panelEditor1.Name = "panelEditor1";
            this.panelEditor1.Size = new System.Drawing.Size(1305, 522);
            this.panelEditor1.TabIndex = 37;
            this.panelEditor1.Visible = false;
            // 
            // XMLEditorControl
            // 
            this.XMLEditorControl.IsReadOnly = false;
            this.XMLEditorControl.LineViewerStyle = ICSharpCode.TextEditor.Document.LineViewerStyle.FullRow;
            this.XMLEditorControl.Location = new System.Drawing.Point(8, 13);
            this.XMLEditorControl.Name = "XMLEditorControl";
            this.XMLEditorControl.ShowVRuler = false;
            this.XMLEditorControl.Size = new System.Drawing.Size(1297, 475);
            this.XMLEditorControl.TabIndex = 34;
            // 
            // validateButton1
            // 
            this.validateButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.validateButton1.Image = ((System.Drawing.Image)(resources.GetObject("validateButton1.Image")));
            this.validateButton1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.validateButton1.Location = new System.Drawing.Point(9, 494);
            this.validateButton1.Name = "validateButton1";
            this.validateButton1.Size = new System.Drawing.Size(91, 23);
            this.validateButton1.TabIndex = 33;
            this.validateButton1.TabStop = false;
            this.validateButton1.Text = "Validate";
            this.validateButton1.UseVisualStyleBackColor = true;
            this.validateButton1.Click += new System.EventHandler(this.validateButton1_Click);
            // 
            // saveAsEditButton1
            // 
            this.saveAsEditButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveAsEditButton1.Image = ((System.Drawing.Image)(resources.GetObject("saveAsEditButton1.Image")));
            this.saveAsEditButton1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.saveAsEditButton1.Location = new System.Drawing.Point(1184, 494);
            this.saveAsEditButton1.Name = "saveAsEditButton1";
            this.saveAsEditButton1.Size = new System.Drawing.Size(110, 23);
            this.saveAsEditButton1.TabIndex = 32;
            this.saveAsEditButton1.TabStop = false;
            this.saveAsEditButton1.Text = "Save as...";
            this.saveAsEditButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveAsEditButton1.UseVisualStyleBackColor = true;
            this.saveAsEditButton1.Click += new System.EventHandler(this.saveAsEditButton1_Click);
            // 
            // saveEditButton1
            // 
            this.saveEditButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveEditButton1.Image = ((System.Drawing.Image)(resources.GetObject("saveEditButton1.Image")));
            this.saveEditButton1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.saveEditButton1.Location = new System.Drawing.Point(1066, 494);
            this.saveEditButton1.Name = "saveEditButton1";
            this.saveEditButton1.Size = new System.Drawing.Size(110, 23);
            this.saveEditButton1.TabIndex = 31;
            this.saveEditButton1.TabStop = false;
            this.saveEditButton1.Text = "Save";
            this.saveEditButton1.UseVisualStyleBackColor = true;
            this.saveEditButton1.Click += new System.EventHandler(this.saveEditButton1_Click);
            // 
            // XMLFileTextBox
            // 
            this.XMLFileTextBox.BackColor = System.Drawing.Color.White;
            this.XMLFileTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XMLFileTextBox.Location = new System.Drawing.Point(111, 10);
            this.XMLFileTextBox.Name = "XMLFileTextBox";
            this.XMLFileTextBox.ReadOnly = true;
            this.XMLFileTextBox.Size = new System.Drawing.Size(1110, 22);
            this.XMLFileTextBox.TabIndex = 36;
            // 
            // newFileXmlButton
            // 
            this.newFileXmlButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.newFileXmlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.newFileXmlButton.Image = ((System.Drawing.Image)(resources.GetObject("newFileXmlButton.Image")));
            this.newFileXmlButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.newFileXmlButton.Location = new System.Drawing.Point(1272, 6);
            this.newFileXmlButton.Name = "newFileXmlButton";
            this.newFileXmlButton.Size = new System.Drawing.Size(39, 37);
            this.newFileXmlButton.TabIndex = 32;
            this.newFileXmlButton.UseVisualStyleBackColor = true;
            this.newFileXmlButton.Click += new System.EventHandler(this.newFileXmlButton_Click);
            // 
            // selectXMLFileButton
            // 
            this.selectXMLFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selectXMLFileButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.selectXMLFileButton.Image = ((System.Drawing.Image)(resources.GetObject("selectXMLFileButton.Image")));
            this.selectXMLFileButton.Location = new System.Drawing.Point(1227, 5);
            this.selectXMLFileButton.Name = "selectXMLFileButton";
            this.selectXMLFileButton.Size = new System.Drawing.Size(39, 37);
            this.selectXMLFileButton.TabIndex = 31;
            this.selectXMLFileButton.UseVisualStyleBackColor = true;
            this.selectXMLFileButton.Click += new System.EventHandler(this.selectXMLFileButton_Click);
            // 
            // inputFileLabel1
            // 
            this.inputFileLabel1.AutoSize = true;
            this.inputFileLabel1.Location = new System.Drawing.Point(5, 9);
            this.inputFileLabel1.Name = "inputFileLabel1";
            this.inputFileLabel1.Size = new System.Drawing.Size(48, 13);
            this.inputFileLabel1.TabIndex = 34;
            this.inputFileLabel1.Text = "XML file:";
            // 
            // tabXPath
            // 
            this.tabXPath.Controls.Add(this.saveAsEditButton3);
            this.tabXPath.Controls.Add(this.treeResult);
            this.tabXPath.Controls.Add(this.XPathFileTextBox);
            this.tabXPath.Controls.Add(this.applyXpathButton);
            this.tabXPath.Controls.Add(this.xPathLabel);
            this.tabXPath.Controls.Add(this.btAbrirXml2);
            this.tabXPath.Controls.Add(this.XMLFileTextBox2);
            this.tabXPath.Controls.Add(this.label3);
            this.tabXPath.Location = new System.Drawing.Point(4, 34);
            this.tabXPath.Name = "tabXPath";
            this.tabXPath.Size = new System.Drawing.Size(1320, 582);
            this.tabXPath.TabIndex = 2;
            this.tabXPath.Text = "XPath";
            this.tabXPath.UseVisualStyleBackColor = true;
            // 
            // saveAsEditButton3
            // 
            this.saveAsEditButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveAsEditButton3.Image = ((System.Drawing.Image)(resources.GetObject("saveAsEditButton3.Image")));
            this.saveAsEditButton3.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.saveAsEditButton3.Location = new System.Drawing.Point(1186, 547);
            this.saveAsEditButton3.Name = "saveAsEditButton3";
            this.saveAsEditButton3.Size = new System.Drawing.Size(110, 23);
            this.saveAsEditButton3.TabIndex = 44;
            this.saveAsEditButton3.TabStop = false;
            this.saveAsEditButton3.Text = "Save as...";
            this.saveAsEditButton3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveAsEditButton3.UseVisualStyleBackColor = true;
            this.saveAsEditButton3.Visible = false;
            this.saveAsEditButton3.Click += new System.EventHandler(this.saveAsEditButton3_Click);
            // 
            // treeResult
            // 
            this.treeResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeResult.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeResult.ForeColor = System.Drawing.SystemColors.WindowText;
            this.treeResult.FullRowSelect = true;
            this.treeResult.HideSelection = false;
            this.treeResult.Location = new System.Drawing.Point(18, 97);
            this.treeResult.Name = "treeResult";
            this.treeResult.Size = new System.Drawing.Size(1286, 444);
            this.treeResult.TabIndex = 42;
            this.treeResult.Visible = false;
            // 
            // XPathFileTextBox
            // 
            this.XPathFileTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XPathFileTextBox.Location = new System.Drawing.Point(104, 50);
            this.XPathFileTextBox.Name = "XPathFileTextBox";
            this.XPathFileTextBox.Size = new System.Drawing.Size(1145, 29);
            this.XPathFileTextBox.TabIndex = 41;
            // 
            // applyXpathButton
            // 
            this.applyXpathButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.applyXpathButton.Image = ((System.Drawing.Image)(resources.GetObject("applyXpathButton.Image")));
            this.applyXpathButton.Location = new System.Drawing.Point(1266, 47);
            this.applyXpathButton.Name = "applyXpathButton";
            this.applyXpathButton.Size = new System.Drawing.Size(39, 37);
            this.applyXpathButton.TabIndex = 40;
            this.applyXpathButton.UseVisualStyleBackColor = true;
            this.applyXpathButton.Click += new System.EventHandler(this.applyXpathButton_Click);
            // 
            // xPathLabel
            // 
            this.xPathLabel.AutoSize = true;
            this.xPathLabel.Location = new System.Drawing.Point(15, 55);
            this.xPathLabel.Name = "xPathLabel";
            this.xPathLabel.Size = new System.Drawing.Size(68, 13);
            this.xPathLabel.TabIndex = 38;
            this.xPathLabel.Text = "XPath query:";
            // 
            // btAbrirXml2
            // 
            this.btAbrirXml2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAbrirXml2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btAbrirXml2.Image = ((System.Drawing.Image)(resources.GetObject("btAbrirXml2.Image")));
            this.btAbrirXml2.Location = new System.Drawing.Point(1265, 6);
            this.btAbrirXml2.Name = "btAbrirXml2";
            this.btAbrirXml2.Size = new System.Drawing.Size(39, 37);
            this.btAbrirXml2.TabIndex = 37;
            this.btAbrirXml2.UseVisualStyleBackColor = true;
            this.btAbrirXml2.Click += new System.EventHandler(this.btAbrirXml2_Click);
            // 
            // XMLFileTextBox2
            // 
            this.XMLFileTextBox2.BackColor = System.Drawing.Color.White;
            this.XMLFileTextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XMLFileTextBox2.Location = new System.Drawing.Point(104, 16);
            this.XMLFileTextBox2.Name = "XMLFileTextBox2";
            this.XMLFileTextBox2.ReadOnly = true;
            this.XMLFileTextBox2.Size = new System.Drawing.Size(1145, 22);
            this.XMLFileTextBox2.TabIndex = 36;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = "XML file:";
            // 
            // tabXSL
            // 
            this.tabXSL.Controls.Add(this.btExamples2);
            this.tabXSL.Controls.Add(this.panelEditor2);
            this.tabXSL.Controls.Add(this.XSLFileTextBox);
            this.tabXSL.Controls.Add(this.newFileXSLButton);
            this.tabXSL.Controls.Add(this.SelectXSLFileButton);
            this.tabXSL.Controls.Add(this.inputFileLabel2);
            this.tabXSL.Location = new System.Drawing.Point(4, 34);
            this.tabXSL.Name = "tabXSL";
            this.tabXSL.Size = new System.Drawing.Size(1320, 582);
            this.tabXSL.TabIndex = 3;
            this.tabXSL.Text = "XSL";
            this.tabXSL.UseVisualStyleBackColor = true;
            // 
            // btExamples2
            // 
            this.btExamples2.AutoSize = true;
            this.btExamples2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btExamples2.Location = new System.Drawing.Point(1156, 37);
            this.btExamples2.Name = "btExamples2";
            this.btExamples2.Size = new System.Drawing.Size(68, 16);
            this.btExamples2.TabIndex = 59;
            this.btExamples2.TabStop = true;
            this.btExamples2.Text = "Examples";
            this.btExamples2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btExamples2_LinkClicked);
            // 
            // panelEditor2
            // 
            this.panelEditor2.Controls.Add(this.XSLEditorControl);
            this.panelEditor2.Controls.Add(this.validateButton2);
            this.panelEditor2.Controls.Add(this.saveAsEditButton2);
            this.panelEditor2.Controls.Add(this.saveEditButton2);
            this.panelEditor2.Location = new System.Drawing.Point(8, 56);
            this.panelEditor2.Name = "panelEditor2";
            this.panelEditor2.Size = new System.Drawing.Size(1305, 519);
            this.panelEditor2.TabIndex = 43;
            this.panelEditor2.Visible = false;
            // 
            // XSLEditorControl
            // 
            this.XSLEditorControl.IsReadOnly = false;
            this.XSLEditorControl.LineViewerStyle = ICSharpCode.TextEditor.Document.LineViewerStyle.FullRow;
            this.XSLEditorControl.Location = new System.Drawing.Point(8, 13);
            this.XSLEditorControl.Name = "XSLEditorControl";
            this.XSLEditorControl.ShowVRuler = false;
            this.XSLEditorControl.Size = new System.Drawing.Size(1297, 475);
            this.XSLEditorControl.TabIndex = 34;
            // 
            // validateButton2
            // 
            this.validateButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.validateButton2.Image = ((System.Drawing.Image)(resources.GetObject("validateButton2.Image")));
            this.validateButton2.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.validateButton2.Location = new System.Drawing.Point(9, 491);
            this.validateButton2.Name = "validateButton2";
            this.validateButton2.Size = new System.Drawing.Size(91, 23);
            this.validateButton2.TabIndex = 33;
            this.validateButton2.TabStop = false;
            this.validateButton2.Text = "Validate";
            this.validateButton2.UseVisualStyleBackColor = true;
            this.validateButton2.Click += new System.EventHandler(this.validateButton2_Click);
            // 
            // saveAsEditButton2
            // 
            this.saveAsEditButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveAsEditButton2.Image = ((System.Drawing.Image)(resources.GetObject("saveAsEditButton2.Image")));
            this.saveAsEditButton2.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.saveAsEditButton2.Location = new System.Drawing.Point(1184, 491);
            this.saveAsEditButton2.Name = "saveAsEditButton2";
            this.saveAsEditButton2.Size = new System.Drawing.Size(110, 23);
            this.saveAsEditButton2.TabIndex = 32;
            this.saveAsEditButton2.TabStop = false;
            this.saveAsEditButton2.Text = "Save as...";
            this.saveAsEditButton2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveAsEditButton2.UseVisualStyleBackColor = true;
            this.saveAsEditButton2.Click += new System.EventHandler(this.saveAsEditButton2_Click);
            // 
            // saveEditButton2
            // 
            this.saveEditButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveEditButton2.Image = ((System.Drawing.Image)(resources.GetObject("saveEditButton2.Image")));
            this.saveEditButton2.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.saveEditButton2.Location = new System.Drawing.Point(1066, 491);
            this.saveEditButton2.Name = "saveEditButton2";
            this.saveEditButton2.Size = new System.Drawing.Size(110, 23);
            this.saveEditButton2.TabIndex = 31;
            this.saveEditButton2.TabStop = false;
            this.saveEditButton2.Text = "Save";
            this.saveEditButton2.UseVisualStyleBackColor = true;
            this.saveEditButton2.Click += new System.EventHandler(this.saveEditButton2_Click);
            // 
            // XSLFileTextBox
            // 
            this.XSLFileTextBox.BackColor = System.Drawing.Color.White;
            this.XSLFileTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XSLFileTextBox.Location = new System.Drawing.Point(113, 12);
            this.XSLFileTextBox.Name = "XSLFileTextBox";
            this.XSLFileTextBox.ReadOnly = true;
            this.XSLFileTextBox.Size = new System.Drawing.Size(1111, 22);
            this.XSLFileTextBox.TabIndex = 42;
            // 
            // newFileXSLButton
            // 
            this.newFileXSLButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.newFileXSLButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.newFileXSLButton.Image = ((System.Drawing.Image)(resources.GetObject("newFileXSLButton.Image")));
            this.newFileXSLButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.newFileXSLButton.Location = new System.Drawing.Point(1275, 8);
            this.newFileXSLButton.Name = "newFileXSLButton";
            this.newFileXSLButton.Size = new System.Drawing.Size(39, 37);
            this.newFileXSLButton.TabIndex = 41;
            this.newFileXSLButton.UseVisualStyleBackColor = true;
            this.newFileXSLButton.Click += new System.EventHandler(this.newFileXSLButton_Click);
            // 
            // SelectXSLFileButton
            // 
            this.SelectXSLFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectXSLFileButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SelectXSLFileButton.Image = ((System.Drawing.Image)(resources.GetObject("SelectXSLFileButton.Image")));
            this.SelectXSLFileButton.Location = new System.Drawing.Point(1230, 8);
            this.SelectXSLFileButton.Name = "SelectXSLFileButton";
            this.SelectXSLFileButton.Size = new System.Drawing.Size(39, 37);
            this.SelectXSLFileButton.TabIndex = 38;
            this.SelectXSLFileButton.UseVisualStyleBackColor = true;
            this.SelectXSLFileButton.Click += new System.EventHandler(this.SelectXSLFileButton_Click);
            // 
            // inputFileLabel2
            // 
            this.inputFileLabel2.AutoSize = true;
            this.inputFileLabel2.Location = new System.Drawing.Point(7, 11);
            this.inputFileLabel2.Name = "inputFileLabel2";
            this.inputFileLabel2.Size = new System.Drawing.Size(46, 13);
            this.inputFileLabel2.TabIndex = 40;
            this.inputFileLabel2.Text = "XSL file:";
            // 
            // tabTransform
            // 
            this.tabTransform.Controls.Add(this.btExamples4);
            this.tabTransform.Controls.Add(this.btExamples3);
            this.tabTransform.Controls.Add(this.rbMultiple);
            this.tabTransform.Controls.Add(this.rbSingle);
            this.tabTransform.Controls.Add(this.txtTransformResult);
            this.tabTransform.Controls.Add(this.outputTypes);
            this.tabTransform.Controls.Add(this.label4);
            this.tabTransform.Controls.Add(this.btSaveXSLTransform);
            this.tabTransform.Controls.Add(this.btnReset);
            this.tabTransform.Controls.Add(this.btAplicar);
            this.tabTransform.Controls.Add(this.htmlTransformResult);
            this.tabTransform.Controls.Add(this.btAbrirXsl);
            this.tabTransform.Controls.Add(this.btAbrirXml);
            this.tabTransform.Controls.Add(this.txtXSLFile);
            this.tabTransform.Controls.Add(this.label2);
            this.tabTransform.Controls.Add(this.txtXML);
            this.tabTransform.Controls.Add(this.label1);
            this.tabTransform.Location = new System.Drawing.Point(4, 34);
            this.tabTransform.Name = "tabTransform";
            this.tabTransform.Padding = new System.Windows.Forms.Padding(3);
            this.tabTransform.Size = new System.Drawing.Size(1320, 582);
            this.tabTransform.TabIndex = 1;
            this.tabTransform.Text = "XSL transform";
            this.tabTransform.UseVisualStyleBackColor = true;
            // 
            // btExamples4
            // 
            this.btExamples4.AutoSize = true;
            this.btExamples4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btExamples4.Location = new System.Drawing.Point(1118, 91);
            this.btExamples4.Name = "btExamples4";
            this.btExamples4.Size = new System.Drawing.Size(68, 16);
            this.btExamples4.TabIndex = 61;
            this.btExamples4.TabStop = true;
            this.btExamples4.Text = "Examples";
            this.btExamples4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btExamples4_LinkClicked);
            // 
            // btExamples3
            // 
            this.btExamples3.AutoSize = true;
            this.btExamples3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btExamples3.Location = new System.Drawing.Point(1118, 41);
            this.btExamples3.Name = "btExamples3";
            this.btExamples3.Size = new System.Drawing.Size(68, 16);
            this.btExamples3.TabIndex = 60;
            this.btExamples3.TabStop = true;
            this.btExamples3.Text = "Examples";
            this.btExamples3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btExamples3_LinkClicked);
            // 
            // rbMultiple
            // 
            this.rbMultiple.AutoSize = true;
            this.rbMultiple.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbMultiple.Location = new System.Drawing.Point(1239, 116);
            this.rbMultiple.Name = "rbMultiple";
            this.rbMultiple.Size = new System.Drawing.Size(72, 20);
            this.rbMultiple.TabIndex = 45;
            this.rbMultiple.Text = "multiple";
            this.rbMultiple.UseVisualStyleBackColor = true;
            this.rbMultiple.CheckedChanged += new System.EventHandler(this.rbDocs_CheckedChanged);
            // 
            // rbSingle
            // 
            this.rbSingle.AutoSize = true;
            this.rbSingle.Checked = true;
            this.rbSingle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSingle.Location = new System.Drawing.Point(1146, 116);
            this.rbSingle.Name = "rbSingle";
            this.rbSingle.Size = new System.Drawing.Size(62, 20);
            this.rbSingle.TabIndex = 44;
            this.rbSingle.TabStop = true;
            this.rbSingle.Text = "single";
            this.rbSingle.UseVisualStyleBackColor = true;
            this.rbSingle.CheckedChanged += new System.EventHandler(this.rbDocs_CheckedChanged);
            // 
            // txtTransformResult
            // 
            this.txtTransformResult.BackColor = System.Drawing.Color.White;
            this.txtTransformResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransformResult.Location = new System.Drawing.Point(7, 142);
            this.txtTransformResult.Multiline = true;
            this.txtTransformResult.Name = "txtTransformResult";
            this.txtTransformResult.ReadOnly = true;
            this.txtTransformResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTransformResult.Size = new System.Drawing.Size(1305, 408);
            this.txtTransformResult.TabIndex = 43;
            this.txtTransformResult.Visible = false;
            // 
            // outputTypes
            // 
            this.outputTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputTypes.FormattingEnabled = true;
            this.outputTypes.Location = new System.Drawing.Point(91, 112);
            this.outputTypes.Name = "outputTypes";
            this.outputTypes.Size = new System.Drawing.Size(121, 24);
            this.outputTypes.TabIndex = 42;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 41;
            this.label4.Text = "Output:";
            // 
            // btSaveXSLTransform
            // 
            this.btSaveXSLTransform.Location = new System.Drawing.Point(624, 556);
            this.btSaveXSLTransform.Name = "btSaveXSLTransform";
            this.btSaveXSLTransform.Size = new System.Drawing.Size(75, 23);
            this.btSaveXSLTransform.TabIndex = 40;
            this.btSaveXSLTransform.Text = "Save";
            this.btSaveXSLTransform.UseVisualStyleBackColor = true;
            this.btSaveXSLTransform.Visible = false;
            this.btSaveXSLTransform.Click += new System.EventHandler(this.btSaveXSLTransform_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(1239, 69);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 39;
            this.btnReset.Text = "Clear";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btAplicar
            // 
            this.btAplicar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAplicar.Location = new System.Drawing.Point(1239, 19);
            this.btAplicar.Name = "btAplicar";
            this.btAplicar.Size = new System.Drawing.Size(75, 23);
            this.btAplicar.TabIndex = 38;
            this.btAplicar.Text = "Run";
            this.btAplicar.UseVisualStyleBackColor = true;
            this.btAplicar.Click += new System.EventHandler(this.btAplicar_Click);
            // 
            // htmlTransformResult
            // 
            this.htmlTransformResult.Location = new System.Drawing.Point(6, 142);
            this.htmlTransformResult.MinimumSize = new System.Drawing.Size(20, 20);
            this.htmlTransformResult.Name = "htmlTransformResult";
            this.htmlTransformResult.Size = new System.Drawing.Size(1305, 408);
            this.htmlTransformResult.TabIndex = 37;
            this.htmlTransformResult.Visible = false;
            // 
            // btAbrirXsl
            // 
            this.btAbrirXsl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAbrirXsl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btAbrirXsl.Image = ((System.Drawing.Image)(resources.GetObject("btAbrirXsl.Image")));
            this.btAbrirXsl.Location = new System.Drawing.Point(1192, 66);
            this.btAbrirXsl.Name = "btAbrirXsl";
            this.btAbrirXsl.Size = new System.Drawing.Size(39, 37);
            this.btAbrirXsl.TabIndex = 36;
            this.btAbrirXsl.UseVisualStyleBackColor = true;
            this.btAbrirXsl.Click += new System.EventHandler(this.btAbrirXsl_Click);
            // 
            // btAbrirXml
            // 
            this.btAbrirXml.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAbrirXml.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btAbrirXml.Image = ((System.Drawing.Image)(resources.GetObject("btAbrirXml.Image")));
            this.btAbrirXml.Location = new System.Drawing.Point(1192, 9);
            this.btAbrirXml.Name = "btAbrirXml";
            this.btAbrirXml.Size = new System.Drawing.Size(39, 37);
            this.btAbrirXml.TabIndex = 34;
            this.btAbrirXml.UseVisualStyleBackColor = true;
            this.btAbrirXml.Click += new System.EventHandler(this.btAbrirXml_Click);
            // 
            // txtXSLFile
            // 
            this.txtXSLFile.BackColor = System.Drawing.Color.White;
            this.txtXSLFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtXSLFile.Location = new System.Drawing.Point(91, 66);
            this.txtXSLFile.Name = "txtXSLFile";
            this.txtXSLFile.ReadOnly = true;
            this.txtXSLFile.Size = new System.Drawing.Size(1095, 22);
            this.txtXSLFile.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "XSL file:";
            // 
            // txtXML
            // 
            this.txtXML.BackColor = System.Drawing.Color.White;
            this.txtXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtXML.Location = new System.Drawing.Point(91, 16);
            this.txtXML.Name = "txtXML";
            this.txtXML.ReadOnly = true;
            this.txtXML.Size = new System.Drawing.Size(1095, 22);
            this.txtXML.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "XML file(s):";
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.Image")));
            this.closeButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.closeButton.Location = new System.Drawing.Point(1225, 655);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(99, 32);
            this.closeButton.TabIndex = 30;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "Abrir archivo";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Title = "Guardar archivo";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1340, 24);
            this.menuStrip1.TabIndex = 32;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // XML
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1340, 697);
            this.Controls.Add(this.tabVistas);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1360, 740);
            this.Name = "XML";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XML Lab [Author: Jane Sample]";
            this.tabVistas.ResumeLayout(false);
            this.tabXml.ResumeLayout(false);
            this.tabXml.PerformLayout();
            this.panelEditor1.ResumeLayout(false);
            this.tabXPath.ResumeLayout(false);
            this.tabXPath.PerformLayout();
            this.tabXSL.ResumeLayout(false);
            this.tabXSL.PerformLayout();
            this.panelEditor2.ResumeLayout(false);
            this.tabTransform.ResumeLayout(false);
            this.tabTransform.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TabControl tabVistas;
        private System.Windows.Forms.TabPage tabXml;
        private System.Windows.Forms.TextBox XMLFileTextBox;
        private System.Windows.Forms.Button newFileXmlButton;
        private System.Windows.Forms.Button selectXMLFileButton;
        private System.Windows.Forms.Label inputFileLabel1;
        private System.Windows.Forms.TabPage tabXPath;
        private System.Windows.Forms.TreeView treeResult;
        private System.Windows.Forms.TextBox XPathFileTextBox;
        private System.Windows.Forms.Button applyXpathButton;
        private System.Windows.Forms.Label xPathLabel;
        private System.Windows.Forms.Button btAbrirXml2;
        private System.Windows.Forms.TextBox XMLFileTextBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabTransform;
        private System.Windows.Forms.Button btSaveXSLTransform;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btAplicar;
        private System.Windows.Forms.WebBrowser htmlTransformResult;
        private System.Windows.Forms.Button btAbrirXsl;
        private System.Windows.Forms.Button btAbrirXml;
        private System.Windows.Forms.TextBox txtXSLFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtXML;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel panelEditor1;
        private System.Windows.Forms.Button validateButton1;
        private System.Windows.Forms.Button saveAsEditButton1;
        private System.Windows.Forms.Button saveEditButton1;
        private ICSharpCode.TextEditor.TextEditorControl XMLEditorControl;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.TabPage tabXSL;
        private System.Windows.Forms.Panel panelEditor2;
        private ICSharpCode.TextEditor.TextEditorControl XSLEditorControl;
        private System.Windows.Forms.Button validateButton2;
        private System.Windows.Forms.Button saveAsEditButton2;
        private System.Windows.Forms.Button saveEditButton2;
        private System.Windows.Forms.TextBox XSLFileTextBox;
        private System.Windows.Forms.Button newFileXSLButton;
        private System.Windows.Forms.Button SelectXSLFileButton;
        private System.Windows.Forms.Label inputFileLabel2;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ComboBox outputTypes;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTransformResult;
        private System.Windows.Forms.Button saveAsEditButton3;
        private System.Windows.Forms.RadioButton rbMultiple;
        private System.Windows.Forms.RadioButton rbSingle;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.LinkLabel btExamples1;
        private System.Windows.Forms.LinkLabel btExamples2;
        private System.Windows.Forms.LinkLabel btExamples3;
        private System.Windows.Forms.LinkLabel btExamples4;
    }
}
