using System.ComponentModel;
using System.Windows.Forms;
using CDS.CSharpScripting;

namespace CSharpScripting
{
    partial class CodeEditor
    {
        private static CDS.CSharpScripting.CodeEditor csharpEditor = null;
        private static Form parkingForm = new Form();
        private IContainer components;

        private Label label1;
        private Button btExecute;
        private Button btCompile;
        private OutputPanel outputPanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeEditor));
            this.label1 = new Label();
            this.btCompile = new Button();
            this.btExecute = new Button();
            this.outputPanel = new OutputPanel();
            this.panelCodeEditor = new Panel();
            this.menu = new MenuStrip();
            this.scriptToolStripMenuItem = new ToolStripMenuItem();
            this.taskToolStripMenuItem = new ToolStripMenuItem();
            this.scriptToolStripMenuItem1 = new ToolStripMenuItem();
            this.newToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.compileToolStripMenuItem = new ToolStripMenuItem();
            this.executeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.cBasicsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.renreNiaMethodsToolStripMenuItem = new ToolStripMenuItem();
            this.localAIMethodsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripSeparator();
            this.codeAssistantToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.openFileDialog = new OpenFileDialog();
            this.saveFileDialog = new SaveFileDialog();
            this.lbFileName = new Label();
            this.btSave = new Button();
            this.menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 474);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "Output:";
            // 
            // btCompile
            // 
            this.btCompile.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btCompile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btCompile.Location = new System.Drawing.Point(1101, 407);
            this.btCompile.Name = "btCompile";
            this.btCompile.Size = new System.Drawing.Size(96, 32);
            this.btCompile.TabIndex = 3;
            this.btCompile.Text = "Compile";
            this.btCompile.UseVisualStyleBackColor = true;
            this.btCompile.Click += new System.EventHandler(this.btCompile_Click);
            // 
            // btExecute
            // 
            this.btExecute.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btExecute.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btExecute.Location = new System.Drawing.Point(1230, 407);
            this.btExecute.Name = "btExecute";
            this.btExecute.Size = new System.Drawing.Size(96, 32);
            this.btExecute.TabIndex = 2;
            this.btExecute.Text = "Execute";
            this.btExecute.UseVisualStyleBackColor = true;
            this.btExecute.Click += new System.EventHandler(this.btExecute_Click);
            // 
            // outputPanel
            // 
            this.outputPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right))));
            this.outputPanel.BackColor = System.Drawing.Color.White;
            this.outputPanel.BorderStyle = BorderStyle.FixedSingle;
            this.outputPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputPanel.Location = new System.Drawing.Point(16, 501);
            this.outputPanel.Margin = new Padding(6, 6, 6, 6);
            this.outputPanel.Name = "outputPanel";
            this.outputPanel.Size = new System.Drawing.Size(1313, 184);
            this.outputPanel.TabIndex = 1;
            // 
            // panelCodeEditor
            // 
            this.panelCodeEditor.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.panelCodeEditor.Location = new System.Drawing.Point(15, 42);
            this.panelCodeEditor.Name = "panelCodeEditor";
            this.panelCodeEditor.Size = new System.Drawing.Size(1314, 352);
            this.panelCodeEditor.TabIndex = 6;
            // 
            // menu
            // 
            this.menu.Items.AddRange(new ToolStripItem[] {
            this.scriptToolStripMenuItem,
            this.taskToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(1344, 24);
            this.menu.TabIndex = 7;
            // 
            // scriptToolStripMenuItem
            // 
            this.scriptToolStripMenuItem.Name = "scriptToolStripMenuItem";
            this.scriptToolStripMenuItem.Size = new System.Drawing.Size(12, 20);
            // 
            // taskToolStripMenuItem
            // 
            this.taskToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.scriptToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.taskToolStripMenuItem.Name = "taskToolStripMenuItem";
            this.taskToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
            this.taskToolStripMenuItem.Text = "Task";
            // 
            // scriptToolStripMenuItem1
            // 
            this.scriptToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripMenuItem2,
            this.compileToolStripMenuItem,
            this.executeToolStripMenuItem});
            this.scriptToolStripMenuItem1.Name = "scriptToolStripMenuItem1";
            this.scriptToolStripMenuItem1.Size = new System.Drawing.Size(113, 22);
            this.scriptToolStripMenuItem1.Text = "Script...";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.openToolStripMenuItem.Text = "Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.saveToolStripMenuItem.Text = "Save As...";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(141, 6);
            // 
            // compileToolStripMenuItem
            // 
            this.compileToolStripMenuItem.Name = "compileToolStripMenuItem";
            this.compileToolStripMenuItem.ShortcutKeys = Keys.F11;
            this.compileToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.compileToolStripMenuItem.Text = "Compile";
            this.compileToolStripMenuItem.Click += new System.EventHandler(this.compileToolStripMenuItem_Click);
            // 
            // executeToolStripMenuItem
            // 
            this.executeToolStripMenuItem.Name = "executeToolStripMenuItem";
            this.executeToolStripMenuItem.ShortcutKeys = Keys.F5;
            this.executeToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.executeToolStripMenuItem.Text = "Execute";
            this.executeToolStripMenuItem.Click += new System.EventHandler(this.executeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(110, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.cBasicsToolStripMenuItem,
            this.toolStripMenuItem3,
            this.renreNiaMethodsToolStripMenuItem,
            this.localAIMethodsToolStripMenuItem,
            this.toolStripMenuItem4,
            this.codeAssistantToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // cBasicsToolStripMenuItem
            // 
            this.cBasicsToolStripMenuItem.Name = "cBasicsToolStripMenuItem";
            this.cBasicsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.cBasicsToolStripMenuItem.Text = "C# Basics";
            this.cBasicsToolStripMenuItem.Click += new System.EventHandler(this.cBasicsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(177, 6);
            // 
            // renreNiaMethodsToolStripMenuItem
            // 
            this.renreNiaMethodsToolStripMenuItem.Name = "renreNiaMethodsToolStripMenuItem";
            this.renreNiaMethodsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.renreNiaMethodsToolStripMenuItem.Text = "RENRENIA methods";
            this.renreNiaMethodsToolStripMenuItem.Click += new System.EventHandler(this.renreNiaMethodsToolStripMenuItem_Click);
            // 
            // localAIMethodsToolStripMenuItem
            // 
            this.localAIMethodsToolStripMenuItem.Name = "localAIMethodsToolStripMenuItem";
            this.localAIMethodsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.localAIMethodsToolStripMenuItem.Text = "LocalAI methods";
            this.localAIMethodsToolStripMenuItem.Click += new System.EventHandler(this.localAIMethodsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(177, 6);
            // 
            // codeAssistantToolStripMenuItem
            // 
            this.codeAssistantToolStripMenuItem.Name = "codeAssistantToolStripMenuItem";
            this.codeAssistantToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.codeAssistantToolStripMenuItem.Text = "Code assistant";
            this.codeAssistantToolStripMenuItem.Click += new System.EventHandler(this.codeAssistantToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "TXT files|*.txt";
            this.openFileDialog.Title = "Open script";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "TXT files|*.txt";
            this.saveFileDialog.Title = "Save script";
            // 
            // lbFileName
            // 
            this.lbFileName.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lbFileName.AutoSize = true;
            this.lbFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFileName.Location = new System.Drawing.Point(12, 404);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(87, 20);
            this.lbFileName.TabIndex = 8;
            this.lbFileName.Text = "Filename: -";
            // 
            // btSave
            // 
            this.btSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSave.Location = new System.Drawing.Point(970, 407);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(96, 32);
            this.btSave.TabIndex = 9;
            this.btSave.Text = "Save";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // CodeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1344, 701);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.panelCodeEditor);
            this.Controls.Add(this.outputPanel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btExecute);
            this.Controls.Add(this.btCompile);
            this.Controls.Add(this.menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menu;
            this.MinimumSize = new System.Drawing.Size(1360, 740);
            this.Name = "CodeEditor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CSharp Scripting [Author: Jane Doe]";
            this.Load += new System.EventHandler(this.CodeEditor_Load);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
