namespace VisualizeData
{
    partial class Editor
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txtInputFilePath;
        private System.Windows.Forms.Button btInputFile;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtInputData;
        private System.Windows.Forms.Button btVisualize;
        private System.Windows.Forms.Button btCredits;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabScatterPlot;
        private System.Windows.Forms.TabPage tabNetwork;
        private System.Windows.Forms.ComboBox listWeight;
        private System.Windows.Forms.ComboBox listTargetVertex;
        private System.Windows.Forms.ComboBox listSourceVertex;
        private System.Windows.Forms.CheckBox chKDirectedGraph;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbEmbeddings;
        private System.Windows.Forms.RadioButton rbDataset;
        private System.Windows.Forms.TabPage tabVectorSpace;
        private System.Windows.Forms.Button btRemoveGroupVS;
        private System.Windows.Forms.ComboBox listGroupsVS;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabLineChart;
        private System.Windows.Forms.TabPage tabPieChart;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor));
            this.txtInputFilePath = new System.Windows.Forms.TextBox();
            this.btInputFile = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panelControl = new System.Windows.Forms.Panel();
            this.btHelp = new System.Windows.Forms.Button();
            this.lbMode = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtInputData = new System.Windows.Forms.TextBox();
            this.btVisualize = new System.Windows.Forms.Button();
            this.btCredits = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabBarChart = new System.Windows.Forms.TabPage();
            this.tabBubbleChart = new System.Windows.Forms.TabPage();
            this.listSizeBuC = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.YmaxBuC = new System.Windows.Forms.TextBox();
            this.YminBuC = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.listYaxisBuC = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.XmaxBuC = new System.Windows.Forms.TextBox();
            this.XminBuC = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.listXaxisBuC = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tabLineChart = new System.Windows.Forms.TabPage();
            this.YmaxLG = new System.Windows.Forms.TextBox();
            this.YminLG = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.XmaxLG = new System.Windows.Forms.TextBox();
            this.XminLG = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.listYaxisLG = new System.Windows.Forms.ListBox();
            this.listXaxisLG = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbColorsLG = new System.Windows.Forms.Label();
            this.btRemoveGroupLG = new System.Windows.Forms.Button();
            this.tabNetwork = new System.Windows.Forms.TabPage();
            this.listWeight = new System.Windows.Forms.ComboBox();
            this.listTargetVertex = new System.Windows.Forms.ComboBox();
            this.listSourceVertex = new System.Windows.Forms.ComboBox();
            this.chKDirectedGraph = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPieChart = new System.Windows.Forms.TabPage();
            this.chkDoughnutPC = new System.Windows.Forms.CheckBox();
            this.listValuesPC = new System.Windows.Forms.ComboBox();
            this.listLabelsPC = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tabRadarChart = new System.Windows.Forms.TabPage();
            this.maxRC = new System.Windows.Forms.TextBox();
            this.minRC = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lbColorsRC = new System.Windows.Forms.Label();
            this.listDatasetsRC = new System.Windows.Forms.ListBox();
            this.label22 = new System.Windows.Forms.Label();
            this.btRemoveRC = new System.Windows.Forms.Button();
            this.tabScatterPlot = new System.Windows.Forms.TabPage();
            this.YmaxSP = new System.Windows.Forms.TextBox();
            this.YminSP = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.XmaxSP = new System.Windows.Forms.TextBox();
            this.XminSP = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.listLabelSP = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.listYaxisSP = new System.Windows.Forms.ComboBox();
            this.listXaxisSP = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tabVectorSpace = new System.Windows.Forms.TabPage();
            this.lbColorsVS = new System.Windows.Forms.Label();
            this.btRemoveGroupVS = new System.Windows.Forms.Button();
            this.listGroupsVS = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbEmbeddings = new System.Windows.Forms.RadioButton();
            this.rbDataset = new System.Windows.Forms.RadioButton();
            this.btExamples = new System.Windows.Forms.LinkLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label32 = new System.Windows.Forms.Label();
            this.maxBaC = new System.Windows.Forms.TextBox();
            this.minBaC = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.listDatasetsBaC = new System.Windows.Forms.ListBox();
            this.label35 = new System.Windows.Forms.Label();
            this.btRemoveBaC = new System.Windows.Forms.Button();
            this.lbColorsBaC = new System.Windows.Forms.Label();
            this.chkOrientationBaC = new System.Windows.Forms.CheckBox();
            this.chkStackedBaC = new System.Windows.Forms.CheckBox();
            this.XaxisBaC = new System.Windows.Forms.TextBox();
            this.panelControl.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabBarChart.SuspendLayout();
            this.tabBubbleChart.SuspendLayout();
            this.tabLineChart.SuspendLayout();
            this.tabNetwork.SuspendLayout();
            this.tabPieChart.SuspendLayout();
            this.tabRadarChart.SuspendLayout();
            this.tabScatterPlot.SuspendLayout();
            this.tabVectorSpace.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtInputFilePath
            // 
            this.txtInputFilePath.BackColor = System.Drawing.Color.White;
            this.txtInputFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInputFilePath.Location = new System.Drawing.Point(136, 73);
            this.txtInputFilePath.Name = "txtInputFilePath";
            this.txtInputFilePath.ReadOnly = true;
            this.txtInputFilePath.Size = new System.Drawing.Size(1110, 26);
            this.txtInputFilePath.TabIndex = 39;
            // 
            // btInputFile
            // 
            this.btInputFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btInputFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btInputFile.Image = ((System.Drawing.Image)(resources.GetObject("btInputFile.Image")));
            this.btInputFile.Location = new System.Drawing.Point(1252, 66);
            this.btInputFile.Name = "btInputFile";
            this.btInputFile.Size = new System.Drawing.Size(46, 42);
            this.btInputFile.TabIndex = 37;
            this.btInputFile.UseVisualStyleBackColor = true;
            this.btInputFile.Click += new System.EventHandler(this.btInputFile_Click);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(92, 73);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(38, 20);
            this.Label1.TabIndex = 38;
            this.Label1.Text = "File:";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "Abrir archivo";
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.btHelp);
            this.panelControl.Controls.Add(this.lbMode);
            this.panelControl.Controls.Add(this.label5);
            this.panelControl.Controls.Add(this.txtInputData);
            this.panelControl.Controls.Add(this.btVisualize);
            this.panelControl.Location = new System.Drawing.Point(68, 311);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(1177, 381);
            this.panelControl.TabIndex = 44;
            this.panelControl.Visible = false;
            // 
            // btHelp
            // 
            this.btHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
            this.btHelp.Location = new System.Drawing.Point(1068, 300);
            this.btHelp.Name = "btHelp";
            this.btHelp.Size = new System.Drawing.Size(77, 72);
            this.btHelp.TabIndex = 47;
            this.btHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btHelp.UseVisualStyleBackColor = true;
            this.btHelp.Click += new System.EventHandler(this.btHelp_Click);
            this.btHelp.MouseHover += new System.EventHandler(this.btHelp_MouseHover);
            // 
            // lbMode
            // 
            this.lbMode.AutoSize = true;
            this.lbMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMode.Location = new System.Drawing.Point(98, 9);
            this.lbMode.Name = "lbMode";
            this.lbMode.Size = new System.Drawing.Size(86, 20);
            this.lbMode.TabIndex = 46;
            this.lbMode.Text = "Bar Chart";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(31, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 20);
            this.label5.TabIndex = 45;
            this.label5.Text = "Data for";
            // 
            // txtInputData
            // 
            this.txtInputData.BackColor = System.Drawing.Color.White;
            this.txtInputData.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInputData.Location = new System.Drawing.Point(35, 41);
            this.txtInputData.Multiline = true;
            this.txtInputData.Name = "txtInputData";
            this.txtInputData.ReadOnly = true;
            this.txtInputData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInputData.Size = new System.Drawing.Size(1110, 233);
            this.txtInputData.TabIndex = 44;
            // 
            // btVisualize
            // 
            this.btVisualize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btVisualize.Image = ((System.Drawing.Image)(resources.GetObject("btVisualize.Image")));
            this.btVisualize.Location = new System.Drawing.Point(35, 300);
            this.btVisualize.Name = "btVisualize";
            this.btVisualize.Size = new System.Drawing.Size(77, 72);
            this.btVisualize.TabIndex = 43;
            this.btVisualize.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btVisualize.UseVisualStyleBackColor = true;
            this.btVisualize.Click += new System.EventHandler(this.btVisualize_Click);
            this.btVisualize.MouseHover += new System.EventHandler(this.btVisualize_MouseHover);
            // 
            // btCredits
            // 
            this.btCredits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btCredits.Location = new System.Drawing.Point(1207, 12);
            this.btCredits.Name = "btCredits";
            this.btCredits.Size = new System.Drawing.Size(100, 29);
            this.btCredits.TabIndex = 54;
            this.btCredits.Text = "credits";
            this.btCredits.UseVisualStyleBackColor = true;
            this.btCredits.Click += new System.EventHandler(this.btCredits_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabBarChart);
            this.tabControl.Controls.Add(this.tabBubbleChart);
            this.tabControl.Controls.Add(this.tabLineChart);
            this.tabControl.Controls.Add(this.tabNetwork);
            this.tabControl.Controls.Add(this.tabPieChart);
            this.tabControl.Controls.Add(this.tabRadarChart);
            this.tabControl.Controls.Add(this.tabScatterPlot);
            this.tabControl.Controls.Add(this.tabVectorSpace);
            this.tabControl.ItemSize = new System.Drawing.Size(145, 35);
            this.tabControl.Location = new System.Drawing.Point(68, 150);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1181, 147);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 55;
            this.tabControl.Visible = false;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabBarChart
            // 
            this.tabBarChart.BackColor = System.Drawing.SystemColors.Control;
            this.tabBarChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabBarChart.Controls.Add(this.XaxisBaC);
            this.tabBarChart.Controls.Add(this.chkStackedBaC);
            this.tabBarChart.Controls.Add(this.chkOrientationBaC);
            this.tabBarChart.Controls.Add(this.lbColorsBaC);
            this.tabBarChart.Controls.Add(this.maxBaC);
            this.tabBarChart.Controls.Add(this.minBaC);
            this.tabBarChart.Controls.Add(this.label33);
            this.tabBarChart.Controls.Add(this.label34);
            this.tabBarChart.Controls.Add(this.listDatasetsBaC);
            this.tabBarChart.Controls.Add(this.label35);
            this.tabBarChart.Controls.Add(this.btRemoveBaC);
            this.tabBarChart.Controls.Add(this.label32);
            this.tabBarChart.Location = new System.Drawing.Point(4, 39);
            this.tabBarChart.Name = "tabBarChart";
            this.tabBarChart.Size = new System.Drawing.Size(1173, 104);
            this.tabBarChart.TabIndex = 5;
            this.tabBarChart.Text = "Bar Chart";
            // 
            // tabBubbleChart
            // 
            this.tabBubbleChart.BackColor = System.Drawing.SystemColors.Control;
            this.tabBubbleChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabBubbleChart.Controls.Add(this.listSizeBuC);
            this.tabBubbleChart.Controls.Add(this.label31);
            this.tabBubbleChart.Controls.Add(this.YmaxBuC);
            this.tabBubbleChart.Controls.Add(this.YminBuC);
            this.tabBubbleChart.Controls.Add(this.label28);
            this.tabBubbleChart.Controls.Add(this.label29);
            this.tabBubbleChart.Controls.Add(this.listYaxisBuC);
            this.tabBubbleChart.Controls.Add(this.label30);
            this.tabBubbleChart.Controls.Add(this.XmaxBuC);
            this.tabBubbleChart.Controls.Add(this.XminBuC);
            this.tabBubbleChart.Controls.Add(this.label25);
            this.tabBubbleChart.Controls.Add(this.label26);
            this.tabBubbleChart.Controls.Add(this.listXaxisBuC);
            this.tabBubbleChart.Controls.Add(this.label27);
            this.tabBubbleChart.Location = new System.Drawing.Point(4, 39);
            this.tabBubbleChart.Name = "tabBubbleChart";
            this.tabBubbleChart.Size = new System.Drawing.Size(1173, 104);
            this.tabBubbleChart.TabIndex = 6;
            this.tabBubbleChart.Text = "Bubble Chart";
            // 
            // listSizeBuC
            // 
            this.listSizeBuC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listSizeBuC.FormattingEnabled = true;
            this.listSizeBuC.Location = new System.Drawing.Point(919, 28);
            this.listSizeBuC.Name = "listSizeBuC";
            this.listSizeBuC.Size = new System.Drawing.Size(221, 28);
            this.listSizeBuC.TabIndex = 86;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(832, 28);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(81, 16);
            this.label31.TabIndex = 85;
            this.label31.Text = "Bubble size:";
            // 
            // YmaxBuC
            // 
            this.YmaxBuC.Location = new System.Drawing.Point(677, 70);
            this.YmaxBuC.Name = "YmaxBuC";
            this.YmaxBuC.Size = new System.Drawing.Size(41, 20);
            this.YmaxBuC.TabIndex = 84;
            // 
            // YminBuC
            // 
            this.YminBuC.Location = new System.Drawing.Point(583, 70);
            this.YminBuC.Name = "YminBuC";
            this.YminBuC.Size = new System.Drawing.Size(41, 20);
            this.YminBuC.TabIndex = 83;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(643, 67);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(36, 16);
            this.label28.TabIndex = 82;
            this.label28.Text = "max:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(555, 67);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(32, 16);
            this.label29.TabIndex = 81;
            this.label29.Text = "min:";
            // 
            // listYaxisBuC
            // 
            this.listYaxisBuC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listYaxisBuC.FormattingEnabled = true;
            this.listYaxisBuC.Location = new System.Drawing.Point(497, 28);
            this.listYaxisBuC.Name = "listYaxisBuC";
            this.listYaxisBuC.Size = new System.Drawing.Size(221, 28);
            this.listYaxisBuC.TabIndex = 80;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(444, 28);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(48, 16);
            this.label30.TabIndex = 79;
            this.label30.Text = "Y-axis:";
            // 
            // XmaxBuC
            // 
            this.XmaxBuC.Location = new System.Drawing.Point(277, 70);
            this.XmaxBuC.Name = "XmaxBuC";
            this.XmaxBuC.Size = new System.Drawing.Size(41, 20);
            this.XmaxBuC.TabIndex = 78;
            // 
            // XminBuC
            // 
            this.XminBuC.Location = new System.Drawing.Point(182, 70);
            this.XminBuC.Name = "XminBuC";
            this.XminBuC.Size = new System.Drawing.Size(41, 20);
            this.XminBuC.TabIndex = 77;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(242, 67);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(36, 16);
            this.label25.TabIndex = 76;
            this.label25.Text = "max:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(154, 67);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(32, 16);
            this.label26.TabIndex = 75;
            this.label26.Text = "min:";
            // 
            // listXaxisBuC
            // 
            this.listXaxisBuC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listXaxisBuC.FormattingEnabled = true;
            this.listXaxisBuC.Location = new System.Drawing.Point(97, 28);
            this.listXaxisBuC.Name = "listXaxisBuC";
            this.listXaxisBuC.Size = new System.Drawing.Size(221, 28);
            this.listXaxisBuC.TabIndex = 74;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(44, 28);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(47, 16);
            this.label27.TabIndex = 73;
            this.label27.Text = "X-axis:";
            // 
            // tabLineChart
            // 
            this.tabLineChart.BackColor = System.Drawing.SystemColors.Control;
            this.tabLineChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabLineChart.Controls.Add(this.YmaxLG);
            this.tabLineChart.Controls.Add(this.YminLG);
            this.tabLineChart.Controls.Add(this.label16);
            this.tabLineChart.Controls.Add(this.label17);
            this.tabLineChart.Controls.Add(this.XmaxLG);
            this.tabLineChart.Controls.Add(this.XminLG);
            this.tabLineChart.Controls.Add(this.label15);
            this.tabLineChart.Controls.Add(this.label14);
            this.tabLineChart.Controls.Add(this.listYaxisLG);
            this.tabLineChart.Controls.Add(this.listXaxisLG);
            this.tabLineChart.Controls.Add(this.label10);
            this.tabLineChart.Controls.Add(this.label11);
            this.tabLineChart.Controls.Add(this.lbColorsLG);
            this.tabLineChart.Controls.Add(this.btRemoveGroupLG);
            this.tabLineChart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabLineChart.Location = new System.Drawing.Point(4, 39);
            this.tabLineChart.Name = "tabLineChart";
            this.tabLineChart.Size = new System.Drawing.Size(1173, 104);
            this.tabLineChart.TabIndex = 4;
            this.tabLineChart.Text = "Line Chart";
            // 
            // YmaxLG
            // 
            this.YmaxLG.Location = new System.Drawing.Point(1084, 26);
            this.YmaxLG.Name = "YmaxLG";
            this.YmaxLG.Size = new System.Drawing.Size(41, 22);
            this.YmaxLG.TabIndex = 76;
            // 
            // YminLG
            // 
            this.YminLG.Location = new System.Drawing.Point(994, 26);
            this.YminLG.Name = "YminLG";
            this.YminLG.Size = new System.Drawing.Size(41, 22);
            this.YminLG.TabIndex = 75;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(1050, 23);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(36, 16);
            this.label16.TabIndex = 74;
            this.label16.Text = "max:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(966, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 16);
            this.label17.TabIndex = 73;
            this.label17.Text = "min:";
            // 
            // XmaxLG
            // 
            this.XmaxLG.Location = new System.Drawing.Point(477, 23);
            this.XmaxLG.Name = "XmaxLG";
            this.XmaxLG.Size = new System.Drawing.Size(41, 22);
            this.XmaxLG.TabIndex = 72;
            // 
            // XminLG
            // 
            this.XminLG.Location = new System.Drawing.Point(382, 23);
            this.XminLG.Name = "XminLG";
            this.XminLG.Size = new System.Drawing.Size(41, 22);
            this.XminLG.TabIndex = 71;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(442, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(36, 16);
            this.label15.TabIndex = 70;
            this.label15.Text = "max:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(354, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 16);
            this.label14.TabIndex = 69;
            this.label14.Text = "min:";
            // 
            // listYaxisLG
            // 
            this.listYaxisLG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listYaxisLG.FormattingEnabled = true;
            this.listYaxisLG.ItemHeight = 16;
            this.listYaxisLG.Location = new System.Drawing.Point(671, 19);
            this.listYaxisLG.Name = "listYaxisLG";
            this.listYaxisLG.ScrollAlwaysVisible = true;
            this.listYaxisLG.Size = new System.Drawing.Size(199, 52);
            this.listYaxisLG.TabIndex = 68;
            // 
            // listXaxisLG
            // 
            this.listXaxisLG.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listXaxisLG.FormattingEnabled = true;
            this.listXaxisLG.Location = new System.Drawing.Point(118, 20);
            this.listXaxisLG.Name = "listXaxisLG";
            this.listXaxisLG.Size = new System.Drawing.Size(221, 28);
            this.listXaxisLG.TabIndex = 67;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(617, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 16);
            this.label10.TabIndex = 66;
            this.label10.Text = "Y-axis:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(65, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 16);
            this.label11.TabIndex = 65;
            this.label11.Text = "X-axis:";
            // 
            // lbColorsLG
            // 
            this.lbColorsLG.AutoSize = true;
            this.lbColorsLG.Location = new System.Drawing.Point(617, 80);
            this.lbColorsLG.Name = "lbColorsLG";
            this.lbColorsLG.Size = new System.Drawing.Size(86, 16);
            this.lbColorsLG.TabIndex = 64;
            this.lbColorsLG.Text = "Color priority:";
            // 
            // btRemoveGroupLG
            // 
            this.btRemoveGroupLG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btRemoveGroupLG.Location = new System.Drawing.Point(876, 19);
            this.btRemoveGroupLG.Name = "btRemoveGroupLG";
            this.btRemoveGroupLG.Size = new System.Drawing.Size(72, 29);
            this.btRemoveGroupLG.TabIndex = 63;
            this.btRemoveGroupLG.Text = "remove";
            this.btRemoveGroupLG.UseVisualStyleBackColor = true;
            this.btRemoveGroupLG.Click += new System.EventHandler(this.btRemoveGroupLG_Click);
            // 
            // tabNetwork
            // 
            this.tabNetwork.BackColor = System.Drawing.SystemColors.Control;
            this.tabNetwork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabNetwork.Controls.Add(this.listWeight);
            this.tabNetwork.Controls.Add(this.listTargetVertex);
            this.tabNetwork.Controls.Add(this.listSourceVertex);
            this.tabNetwork.Controls.Add(this.chKDirectedGraph);
            this.tabNetwork.Controls.Add(this.label4);
            this.tabNetwork.Controls.Add(this.label3);
            this.tabNetwork.Controls.Add(this.label2);
            this.tabNetwork.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabNetwork.Location = new System.Drawing.Point(4, 39);
            this.tabNetwork.Name = "tabNetwork";
            this.tabNetwork.Padding = new System.Windows.Forms.Padding(3);
            this.tabNetwork.Size = new System.Drawing.Size(1173, 104);
            this.tabNetwork.TabIndex = 1;
            this.tabNetwork.Text = "Network Graph";
            // 
            // listWeight
            // 
            this.listWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listWeight.FormattingEnabled = true;
            this.listWeight.Location = new System.Drawing.Point(811, 36);
            this.listWeight.Name = "listWeight";
            this.listWeight.Size = new System.Drawing.Size(221, 28);
            this.listWeight.TabIndex = 58;
            // 
            // listTargetVertex
            // 
            this.listTargetVertex.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listTargetVertex.FormattingEnabled = true;
            this.listTargetVertex.Location = new System.Drawing.Point(503, 36);
            this.listTargetVertex.Name = "listTargetVertex";
            this.listTargetVertex.Size = new System.Drawing.Size(221, 28);
            this.listTargetVertex.TabIndex = 57;
            // 
            // listSourceVertex
            // 
            this.listSourceVertex.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listSourceVertex.FormattingEnabled = true;
            this.listSourceVertex.Location = new System.Drawing.Point(153, 36);
            this.listSourceVertex.Name = "listSourceVertex";
            this.listSourceVertex.Size = new System.Drawing.Size(221, 28);
            this.listSourceVertex.TabIndex = 56;
            // 
            // chKDirectedGraph
            // 
            this.chKDirectedGraph.AutoSize = true;
            this.chKDirectedGraph.Checked = true;
            this.chKDirectedGraph.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chKDirectedGraph.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chKDirectedGraph.Location = new System.Drawing.Point(1055, 41);
            this.chKDirectedGraph.Name = "chKDirectedGraph";
            this.chKDirectedGraph.Size = new System.Drawing.Size(78, 20);
            this.chKDirectedGraph.TabIndex = 55;
            this.chKDirectedGraph.Text = "Directed";
            this.chKDirectedGraph.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(748, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 16);
            this.label4.TabIndex = 54;
            this.label4.Text = "Weights:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(396, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 16);
            this.label3.TabIndex = 53;
            this.label3.Text = "Target vertices:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(40, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 16);
            this.label2.TabIndex = 52;
            this.label2.Text = "Source vertices:";
            // 
            // tabPieChart
            // 
            this.tabPieChart.BackColor = System.Drawing.SystemColors.Control;
            this.tabPieChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPieChart.Controls.Add(this.chkDoughnutPC);
            this.tabPieChart.Controls.Add(this.listValuesPC);
            this.tabPieChart.Controls.Add(this.listLabelsPC);
            this.tabPieChart.Controls.Add(this.label12);
            this.tabPieChart.Controls.Add(this.label13);
            this.tabPieChart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPieChart.Location = new System.Drawing.Point(4, 39);
            this.tabPieChart.Name = "tabPieChart";
            this.tabPieChart.Size = new System.Drawing.Size(1173, 104);
            this.tabPieChart.TabIndex = 3;
            this.tabPieChart.Text = "Pie Chart";
            // 
            // chkDoughnutPC
            // 
            this.chkDoughnutPC.AutoSize = true;
            this.chkDoughnutPC.Location = new System.Drawing.Point(863, 39);
            this.chkDoughnutPC.Name = "chkDoughnutPC";
            this.chkDoughnutPC.Size = new System.Drawing.Size(84, 20);
            this.chkDoughnutPC.TabIndex = 62;
            this.chkDoughnutPC.Text = "Doughnut";
            this.chkDoughnutPC.UseVisualStyleBackColor = true;
            // 
            // listValuesPC
            // 
            this.listValuesPC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listValuesPC.FormattingEnabled = true;
            this.listValuesPC.Location = new System.Drawing.Point(608, 34);
            this.listValuesPC.Name = "listValuesPC";
            this.listValuesPC.Size = new System.Drawing.Size(221, 28);
            this.listValuesPC.TabIndex = 61;
            // 
            // listLabelsPC
            // 
            this.listLabelsPC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listLabelsPC.FormattingEnabled = true;
            this.listLabelsPC.Location = new System.Drawing.Point(296, 34);
            this.listLabelsPC.Name = "listLabelsPC";
            this.listLabelsPC.Size = new System.Drawing.Size(221, 28);
            this.listLabelsPC.TabIndex = 60;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(549, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 16);
            this.label12.TabIndex = 59;
            this.label12.Text = "Values:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(238, 40);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(52, 16);
            this.label13.TabIndex = 58;
            this.label13.Text = "Labels:";
            // 
            // tabRadarChart
            // 
            this.tabRadarChart.BackColor = System.Drawing.SystemColors.Control;
            this.tabRadarChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabRadarChart.Controls.Add(this.maxRC);
            this.tabRadarChart.Controls.Add(this.minRC);
            this.tabRadarChart.Controls.Add(this.label23);
            this.tabRadarChart.Controls.Add(this.label24);
            this.tabRadarChart.Controls.Add(this.lbColorsRC);
            this.tabRadarChart.Controls.Add(this.listDatasetsRC);
            this.tabRadarChart.Controls.Add(this.label22);
            this.tabRadarChart.Controls.Add(this.btRemoveRC);
            this.tabRadarChart.Location = new System.Drawing.Point(4, 39);
            this.tabRadarChart.Name = "tabRadarChart";
            this.tabRadarChart.Size = new System.Drawing.Size(1173, 104);
            this.tabRadarChart.TabIndex = 7;
            this.tabRadarChart.Text = "Radar Chart";
            // 
            // maxRC
            // 
            this.maxRC.Location = new System.Drawing.Point(832, 22);
            this.maxRC.Name = "maxRC";
            this.maxRC.Size = new System.Drawing.Size(41, 20);
            this.maxRC.TabIndex = 76;
            // 
            // minRC
            // 
            this.minRC.Location = new System.Drawing.Point(737, 22);
            this.minRC.Name = "minRC";
            this.minRC.Size = new System.Drawing.Size(41, 20);
            this.minRC.TabIndex = 75;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(797, 19);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(36, 16);
            this.label23.TabIndex = 74;
            this.label23.Text = "max:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(709, 19);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(32, 16);
            this.label24.TabIndex = 73;
            this.label24.Text = "min:";
            // 
            // lbColorsRC
            // 
            this.lbColorsRC.AutoSize = true;
            this.lbColorsRC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbColorsRC.Location = new System.Drawing.Point(334, 77);
            this.lbColorsRC.Name = "lbColorsRC";
            this.lbColorsRC.Size = new System.Drawing.Size(86, 16);
            this.lbColorsRC.TabIndex = 72;
            this.lbColorsRC.Text = "Color priority:";
            // 
            // listDatasetsRC
            // 
            this.listDatasetsRC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listDatasetsRC.FormattingEnabled = true;
            this.listDatasetsRC.ItemHeight = 16;
            this.listDatasetsRC.Location = new System.Drawing.Point(419, 17);
            this.listDatasetsRC.Name = "listDatasetsRC";
            this.listDatasetsRC.ScrollAlwaysVisible = true;
            this.listDatasetsRC.Size = new System.Drawing.Size(199, 52);
            this.listDatasetsRC.TabIndex = 71;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(334, 17);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 16);
            this.label22.TabIndex = 70;
            this.label22.Text = "Datasets:";
            // 
            // btRemoveRC
            // 
            this.btRemoveRC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btRemoveRC.Location = new System.Drawing.Point(624, 17);
            this.btRemoveRC.Name = "btRemoveRC";
            this.btRemoveRC.Size = new System.Drawing.Size(72, 29);
            this.btRemoveRC.TabIndex = 69;
            this.btRemoveRC.Text = "remove";
            this.btRemoveRC.UseVisualStyleBackColor = true;
            this.btRemoveRC.Click += new System.EventHandler(this.btRemoveRC_Click);
            // 
            // tabScatterPlot
            // 
            this.tabScatterPlot.BackColor = System.Drawing.SystemColors.Control;
            this.tabScatterPlot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabScatterPlot.Controls.Add(this.YmaxSP);
            this.tabScatterPlot.Controls.Add(this.YminSP);
            this.tabScatterPlot.Controls.Add(this.label18);
            this.tabScatterPlot.Controls.Add(this.label19);
            this.tabScatterPlot.Controls.Add(this.XmaxSP);
            this.tabScatterPlot.Controls.Add(this.XminSP);
            this.tabScatterPlot.Controls.Add(this.label20);
            this.tabScatterPlot.Controls.Add(this.label21);
            this.tabScatterPlot.Controls.Add(this.listLabelSP);
            this.tabScatterPlot.Controls.Add(this.label9);
            this.tabScatterPlot.Controls.Add(this.listYaxisSP);
            this.tabScatterPlot.Controls.Add(this.listXaxisSP);
            this.tabScatterPlot.Controls.Add(this.label7);
            this.tabScatterPlot.Controls.Add(this.label8);
            this.tabScatterPlot.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabScatterPlot.Location = new System.Drawing.Point(4, 39);
            this.tabScatterPlot.Name = "tabScatterPlot";
            this.tabScatterPlot.Padding = new System.Windows.Forms.Padding(3);
            this.tabScatterPlot.Size = new System.Drawing.Size(1173, 104);
            this.tabScatterPlot.TabIndex = 0;
            this.tabScatterPlot.Text = "Scatter Plot";
            // 
            // YmaxSP
            // 
            this.YmaxSP.Location = new System.Drawing.Point(676, 63);
            this.YmaxSP.Name = "YmaxSP";
            this.YmaxSP.Size = new System.Drawing.Size(41, 22);
            this.YmaxSP.TabIndex = 84;
            // 
            // YminSP
            // 
            this.YminSP.Location = new System.Drawing.Point(586, 63);
            this.YminSP.Name = "YminSP";
            this.YminSP.Size = new System.Drawing.Size(41, 22);
            this.YminSP.TabIndex = 83;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(642, 60);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(36, 16);
            this.label18.TabIndex = 82;
            this.label18.Text = "max:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(558, 60);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 16);
            this.label19.TabIndex = 81;
            this.label19.Text = "min:";
            // 
            // XmaxSP
            // 
            this.XmaxSP.Location = new System.Drawing.Point(316, 63);
            this.XmaxSP.Name = "XmaxSP";
            this.XmaxSP.Size = new System.Drawing.Size(41, 22);
            this.XmaxSP.TabIndex = 80;
            // 
            // XminSP
            // 
            this.XminSP.Location = new System.Drawing.Point(221, 63);
            this.XminSP.Name = "XminSP";
            this.XminSP.Size = new System.Drawing.Size(41, 22);
            this.XminSP.TabIndex = 79;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(281, 60);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(36, 16);
            this.label20.TabIndex = 78;
            this.label20.Text = "max:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(193, 60);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(32, 16);
            this.label21.TabIndex = 77;
            this.label21.Text = "min:";
            // 
            // listLabelSP
            // 
            this.listLabelSP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listLabelSP.FormattingEnabled = true;
            this.listLabelSP.Location = new System.Drawing.Point(864, 20);
            this.listLabelSP.Name = "listLabelSP";
            this.listLabelSP.Size = new System.Drawing.Size(221, 28);
            this.listLabelSP.TabIndex = 63;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(811, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 16);
            this.label9.TabIndex = 62;
            this.label9.Text = "Labels:";
            // 
            // listYaxisSP
            // 
            this.listYaxisSP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listYaxisSP.FormattingEnabled = true;
            this.listYaxisSP.Location = new System.Drawing.Point(496, 20);
            this.listYaxisSP.Name = "listYaxisSP";
            this.listYaxisSP.Size = new System.Drawing.Size(221, 28);
            this.listYaxisSP.TabIndex = 61;
            // 
            // listXaxisSP
            // 
            this.listXaxisSP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listXaxisSP.FormattingEnabled = true;
            this.listXaxisSP.Location = new System.Drawing.Point(139, 20);
            this.listXaxisSP.Name = "listXaxisSP";
            this.listXaxisSP.Size = new System.Drawing.Size(221, 28);
            this.listXaxisSP.TabIndex = 60;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(442, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 16);
            this.label7.TabIndex = 59;
            this.label7.Text = "Y-axis:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(86, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 16);
            this.label8.TabIndex = 58;
            this.label8.Text = "X-axis:";
            // 
            // tabVectorSpace
            // 
            this.tabVectorSpace.BackColor = System.Drawing.SystemColors.Control;
            this.tabVectorSpace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabVectorSpace.Controls.Add(this.lbColorsVS);
            this.tabVectorSpace.Controls.Add(this.btRemoveGroupVS);
            this.tabVectorSpace.Controls.Add(this.listGroupsVS);
            this.tabVectorSpace.Controls.Add(this.label6);
            this.tabVectorSpace.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabVectorSpace.Location = new System.Drawing.Point(4, 39);
            this.tabVectorSpace.Name = "tabVectorSpace";
            this.tabVectorSpace.Size = new System.Drawing.Size(1173, 104);
            this.tabVectorSpace.TabIndex = 2;
            this.tabVectorSpace.Text = "Vector Space";
            // 
            // lbColorsVS
            // 
            this.lbColorsVS.AutoSize = true;
            this.lbColorsVS.Location = new System.Drawing.Point(60, 65);
            this.lbColorsVS.Name = "lbColorsVS";
            this.lbColorsVS.Size = new System.Drawing.Size(86, 16);
            this.lbColorsVS.TabIndex = 60;
            this.lbColorsVS.Text = "Color priority:";
            // 
            // btRemoveGroupVS
            // 
            this.btRemoveGroupVS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btRemoveGroupVS.Location = new System.Drawing.Point(1080, 17);
            this.btRemoveGroupVS.Name = "btRemoveGroupVS";
            this.btRemoveGroupVS.Size = new System.Drawing.Size(72, 29);
            this.btRemoveGroupVS.TabIndex = 59;
            this.btRemoveGroupVS.Text = "remove";
            this.btRemoveGroupVS.UseVisualStyleBackColor = true;
            this.btRemoveGroupVS.Click += new System.EventHandler(this.btRemoveGroupVS_Click);
            // 
            // listGroupsVS
            // 
            this.listGroupsVS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listGroupsVS.FormattingEnabled = true;
            this.listGroupsVS.Location = new System.Drawing.Point(63, 18);
            this.listGroupsVS.Name = "listGroupsVS";
            this.listGroupsVS.Size = new System.Drawing.Size(1003, 28);
            this.listGroupsVS.TabIndex = 58;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(7, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 16);
            this.label6.TabIndex = 57;
            this.label6.Text = "Groups:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbEmbeddings);
            this.panel1.Controls.Add(this.rbDataset);
            this.panel1.Location = new System.Drawing.Point(1007, 105);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(235, 32);
            this.panel1.TabIndex = 56;
            // 
            // rbEmbeddings
            // 
            this.rbEmbeddings.AutoSize = true;
            this.rbEmbeddings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbEmbeddings.Location = new System.Drawing.Point(115, 7);
            this.rbEmbeddings.Name = "rbEmbeddings";
            this.rbEmbeddings.Size = new System.Drawing.Size(103, 20);
            this.rbEmbeddings.TabIndex = 1;
            this.rbEmbeddings.Text = "Embeddings";
            this.rbEmbeddings.UseVisualStyleBackColor = true;
            // 
            // rbDataset
            // 
            this.rbDataset.AutoSize = true;
            this.rbDataset.Checked = true;
            this.rbDataset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDataset.Location = new System.Drawing.Point(22, 7);
            this.rbDataset.Name = "rbDataset";
            this.rbDataset.Size = new System.Drawing.Size(73, 20);
            this.rbDataset.TabIndex = 0;
            this.rbDataset.TabStop = true;
            this.rbDataset.Text = "Dataset";
            this.rbDataset.UseVisualStyleBackColor = true;
            // 
            // btExamples
            // 
            this.btExamples.AutoSize = true;
            this.btExamples.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btExamples.Location = new System.Drawing.Point(1249, 116);
            this.btExamples.Name = "btExamples";
            this.btExamples.Size = new System.Drawing.Size(68, 16);
            this.btExamples.TabIndex = 57;
            this.btExamples.TabStop = true;
            this.btExamples.Text = "Examples";
            this.btExamples.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btExamples_LinkClicked);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(79, 22);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(47, 16);
            this.label32.TabIndex = 75;
            this.label32.Text = "X-axis:";
            // 
            // maxBaC
            // 
            this.maxBaC.Location = new System.Drawing.Point(1027, 27);
            this.maxBaC.Name = "maxBaC";
            this.maxBaC.Size = new System.Drawing.Size(41, 20);
            this.maxBaC.TabIndex = 83;
            // 
            // minBaC
            // 
            this.minBaC.Location = new System.Drawing.Point(937, 27);
            this.minBaC.Name = "minBaC";
            this.minBaC.Size = new System.Drawing.Size(41, 20);
            this.minBaC.TabIndex = 82;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(993, 24);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(36, 16);
            this.label33.TabIndex = 81;
            this.label33.Text = "max:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(909, 24);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(32, 16);
            this.label34.TabIndex = 80;
            this.label34.Text = "min:";
            // 
            // listDatasetsBaC
            // 
            this.listDatasetsBaC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listDatasetsBaC.FormattingEnabled = true;
            this.listDatasetsBaC.ItemHeight = 16;
            this.listDatasetsBaC.Location = new System.Drawing.Point(614, 20);
            this.listDatasetsBaC.Name = "listDatasetsBaC";
            this.listDatasetsBaC.ScrollAlwaysVisible = true;
            this.listDatasetsBaC.Size = new System.Drawing.Size(199, 52);
            this.listDatasetsBaC.TabIndex = 79;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(543, 20);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(65, 16);
            this.label35.TabIndex = 78;
            this.label35.Text = "Datasets:";
            // 
            // btRemoveBaC
            // 
            this.btRemoveBaC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btRemoveBaC.Location = new System.Drawing.Point(819, 20);
            this.btRemoveBaC.Name = "btRemoveBaC";
            this.btRemoveBaC.Size = new System.Drawing.Size(72, 29);
            this.btRemoveBaC.TabIndex = 77;
            this.btRemoveBaC.Text = "remove";
            this.btRemoveBaC.UseVisualStyleBackColor = true;
            this.btRemoveBaC.Click += new System.EventHandler(this.btRemoveBaC_Click);
            // 
            // lbColorsBaC
            // 
            this.lbColorsBaC.AutoSize = true;
            this.lbColorsBaC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbColorsBaC.Location = new System.Drawing.Point(543, 80);
            this.lbColorsBaC.Name = "lbColorsBaC";
            this.lbColorsBaC.Size = new System.Drawing.Size(86, 16);
            this.lbColorsBaC.TabIndex = 84;
            this.lbColorsBaC.Text = "Color priority:";
            // 
            // chkOrientationBaC
            // 
            this.chkOrientationBaC.AutoSize = true;
            this.chkOrientationBaC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOrientationBaC.Location = new System.Drawing.Point(215, 52);
            this.chkOrientationBaC.Name = "chkOrientationBaC";
            this.chkOrientationBaC.Size = new System.Drawing.Size(136, 20);
            this.chkOrientationBaC.TabIndex = 85;
            this.chkOrientationBaC.Text = "Toggle orientation";
            this.chkOrientationBaC.UseVisualStyleBackColor = true;
            // 
            // chkStackedBaC
            // 
            this.chkStackedBaC.AutoSize = true;
            this.chkStackedBaC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkStackedBaC.Location = new System.Drawing.Point(132, 52);
            this.chkStackedBaC.Name = "chkStackedBaC";
            this.chkStackedBaC.Size = new System.Drawing.Size(77, 20);
            this.chkStackedBaC.TabIndex = 86;
            this.chkStackedBaC.Text = "Stacked";
            this.chkStackedBaC.UseVisualStyleBackColor = true;
            // 
            // XaxisBaC
            // 
            this.XaxisBaC.BackColor = System.Drawing.Color.White;
            this.XaxisBaC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XaxisBaC.Location = new System.Drawing.Point(132, 21);
            this.XaxisBaC.Name = "XaxisBaC";
            this.XaxisBaC.ReadOnly = true;
            this.XaxisBaC.Size = new System.Drawing.Size(221, 22);
            this.XaxisBaC.TabIndex = 87;
            // 
            // Editor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1344, 701);
            this.Controls.Add(this.btExamples);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btCredits);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.txtInputFilePath);
            this.Controls.Add(this.btInputFile);
            this.Controls.Add(this.Label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1360, 740);
            this.Name = "Editor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Visualizer [Author: Jane Sample]";
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabBarChart.ResumeLayout(false);
            this.tabBarChart.PerformLayout();
            this.tabBubbleChart.ResumeLayout(false);
            this.tabBubbleChart.PerformLayout();
            this.tabLineChart.ResumeLayout(false);
            this.tabLineChart.PerformLayout();
            this.tabNetwork.ResumeLayout(false);
            this.tabNetwork.PerformLayout();
            this.tabPieChart.ResumeLayout(false);
            this.tabPieChart.PerformLayout();
            this.tabRadarChart.ResumeLayout(false);
            this.tabRadarChart.PerformLayout();
            this.tabScatterPlot.ResumeLayout(false);
            this.tabScatterPlot.PerformLayout();
            this.tabVectorSpace.ResumeLayout(false);
            this.tabVectorSpace.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox listYaxisSP;
        private System.Windows.Forms.ComboBox listXaxisSP;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox listLabelSP;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbColorsVS;
        private System.Windows.Forms.Label lbColorsLG;
        private System.Windows.Forms.Button btRemoveGroupLG;
        private System.Windows.Forms.ComboBox listXaxisLG;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ListBox listYaxisLG;
        private System.Windows.Forms.ComboBox listValuesPC;
        private System.Windows.Forms.ComboBox listLabelsPC;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.LinkLabel btExamples;
        private System.Windows.Forms.TextBox YmaxLG;
        private System.Windows.Forms.TextBox YminLG;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox XmaxLG;
        private System.Windows.Forms.TextBox XminLG;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox YmaxSP;
        private System.Windows.Forms.TextBox YminSP;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox XmaxSP;
        private System.Windows.Forms.TextBox XminSP;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TabPage tabBarChart;
        private System.Windows.Forms.TabPage tabBubbleChart;
        private System.Windows.Forms.TabPage tabRadarChart;
        private System.Windows.Forms.CheckBox chkDoughnutPC;
        private System.Windows.Forms.TextBox YmaxBuC;
        private System.Windows.Forms.TextBox YminBuC;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox listYaxisBuC;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox XmaxBuC;
        private System.Windows.Forms.TextBox XminBuC;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox listXaxisBuC;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lbColorsRC;
        private System.Windows.Forms.ListBox listDatasetsRC;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button btRemoveRC;
        private System.Windows.Forms.TextBox maxRC;
        private System.Windows.Forms.TextBox minRC;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox listSizeBuC;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button btHelp;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbMode;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox XaxisBaC;
        private System.Windows.Forms.CheckBox chkStackedBaC;
        private System.Windows.Forms.CheckBox chkOrientationBaC;
        private System.Windows.Forms.Label lbColorsBaC;
        private System.Windows.Forms.TextBox maxBaC;
        private System.Windows.Forms.TextBox minBaC;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ListBox listDatasetsBaC;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button btRemoveBaC;
    }
}
