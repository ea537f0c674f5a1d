namespace demo
{
    partial class Main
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.btProfiles = new System.Windows.Forms.Button();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.btContexts = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.assistantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.instructionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelConceptualContexts = new System.Windows.Forms.Panel();
            this.txtCorpusFrequencyThreshold2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMaxNumSynsetsConceptContext = new System.Windows.Forms.TextBox();
            this.txtSyntagmaticAssociation = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMaxNumConceptContexts = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelConceptualProfiles = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtParaphraseSynsetSim = new System.Windows.Forms.TextBox();
            this.txtCorpusFrequencyThreshold1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtWNExpandedSynsetSim = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupLanguage = new System.Windows.Forms.GroupBox();
            this.rbSpanish = new System.Windows.Forms.RadioButton();
            this.rbEnglish = new System.Windows.Forms.RadioButton();
            this.lbNumLexicalContexts = new System.Windows.Forms.Label();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.btFilter = new System.Windows.Forms.Button();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            this.panelConceptualContexts.SuspendLayout();
            this.panelConceptualProfiles.SuspendLayout();
            this.groupLanguage.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // btProfiles
            // 
            this.btProfiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btProfiles.Location = new System.Drawing.Point(559, 52);
            this.btProfiles.Name = "btProfiles";
            this.btProfiles.Size = new System.Drawing.Size(181, 23);
            this.btProfiles.TabIndex = 0;
            this.btProfiles.Text = "#1 Conceptual profiles";
            this.btProfiles.UseVisualStyleBackColor = true;
            this.btProfiles.Click += new System.EventHandler(this.btProfiles_Click);
            // 
            // txtInput
            // 
            this.txtInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInput.Location = new System.Drawing.Point(38, 81);
            this.txtInput.Multiline = true;
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(493, 69);
            this.txtInput.TabIndex = 1;
            // 
            // txtOutput
            // 
            this.txtOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutput.Location = new System.Drawing.Point(38, 169);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutput.Size = new System.Drawing.Size(490, 358);
            this.txtOutput.TabIndex = 2;
            // 
            // btContexts
            // 
            this.btContexts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btContexts.Location = new System.Drawing.Point(559, 266);
            this.btContexts.Name = "btContexts";
            this.btContexts.Size = new System.Drawing.Size(181, 23);
            this.btContexts.TabIndex = 3;
            this.btContexts.Text = "#2 Lexical contexts";
            this.btContexts.UseVisualStyleBackColor = true;
            this.btContexts.Click += new System.EventHandler(this.btContexts_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.assistantToolStripMenuItem,
            this.instructionsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(932, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // assistantToolStripMenuItem
            // 
            this.assistantToolStripMenuItem.Name = "assistantToolStripMenuItem";
            this.assistantToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.assistantToolStripMenuItem.Text = "Assistant";
            this.assistantToolStripMenuItem.Click += new System.EventHandler(this.assistantToolStripMenuItem_Click);
            // 
            // instructionsToolStripMenuItem
            // 
            this.instructionsToolStripMenuItem.Name = "instructionsToolStripMenuItem";
            this.instructionsToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
            this.instructionsToolStripMenuItem.Text = "Instructions";
            this.instructionsToolStripMenuItem.Click += new System.EventHandler(this.instructionsToolStripMenuItem_Click);
            // 
            // panelConceptualContexts
            // 
            this.panelConceptualContexts.Controls.Add(this.txtCorpusFrequencyThreshold2);
            this.panelConceptualContexts.Controls.Add(this.label4);
            this.panelConceptualContexts.Controls.Add(this.label3);
            this.panelConceptualContexts.Controls.Add(this.txtMaxNumSynsetsConceptContext);
            this.panelConceptualContexts.Controls.Add(this.txtSyntagmaticAssociation);
            this.panelConceptualContexts.Controls.Add(this.label2);
            this.panelConceptualContexts.Controls.Add(this.txtMaxNumConceptContexts);
            this.panelConceptualContexts.Controls.Add(this.label1);
            this.panelConceptualContexts.Location = new System.Drawing.Point(559, 300);
            this.panelConceptualContexts.Name = "panelConceptualContexts";
            this.panelConceptualContexts.Size = new System.Drawing.Size(351, 207);
            this.panelConceptualContexts.TabIndex = 5;
            // 
            // txtCorpusFrequencyThreshold2
            // 
            this.txtCorpusFrequencyThreshold2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCorpusFrequencyThreshold2.Location = new System.Drawing.Point(276, 158);
            this.txtCorpusFrequencyThreshold2.Name = "txtCorpusFrequencyThreshold2";
            this.txtCorpusFrequencyThreshold2.Size = new System.Drawing.Size(57, 23);
            this.txtCorpusFrequencyThreshold2.TabIndex = 7;
            this.txtCorpusFrequencyThreshold2.Text = "2";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 158);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(267, 35);
            this.label4.TabIndex = 6;
            this.label4.Text = "Frequency threshold of words in lexical contexts:";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(267, 43);
            this.label3.TabIndex = 5;
            this.label3.Text = "Maximum number of synsets in each conceptual context:";
            // 
            // txtMaxNumSynsetsConceptContext
            // 
            this.txtMaxNumSynsetsConceptContext.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxNumSynsetsConceptContext.Location = new System.Drawing.Point(276, 55);
            this.txtMaxNumSynsetsConceptContext.Name = "txtMaxNumSynsetsConceptContext";
            this.txtMaxNumSynsetsConceptContext.Size = new System.Drawing.Size(57, 23);
            this.txtMaxNumSynsetsConceptContext.TabIndex = 4;
            this.txtMaxNumSynsetsConceptContext.Text = "6";
            // 
            // txtSyntagmaticAssociation
            // 
            this.txtSyntagmaticAssociation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSyntagmaticAssociation.Location = new System.Drawing.Point(276, 105);
            this.txtSyntagmaticAssociation.Name = "txtSyntagmaticAssociation";
            this.txtSyntagmaticAssociation.Size = new System.Drawing.Size(57, 23);
            this.txtSyntagmaticAssociation.TabIndex = 3;
            this.txtSyntagmaticAssociation.Text = "0.05";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(267, 43);
            this.label2.TabIndex = 2;
            this.label2.Text = "Syntagmatic association of expanded synsets in conceptual contexts:";
            // 
            // txtMaxNumConceptContexts
            // 
            this.txtMaxNumConceptContexts.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxNumConceptContexts.Location = new System.Drawing.Point(276, 10);
            this.txtMaxNumConceptContexts.Name = "txtMaxNumConceptContexts";
            this.txtMaxNumConceptContexts.Size = new System.Drawing.Size(57, 23);
            this.txtMaxNumConceptContexts.TabIndex = 1;
            this.txtMaxNumConceptContexts.Text = "1000";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(267, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Maximum number of conceptual contexts:";
            // 
            // panelConceptualProfiles
            // 
            this.panelConceptualProfiles.Controls.Add(this.label6);
            this.panelConceptualProfiles.Controls.Add(this.txtParaphraseSynsetSim);
            this.panelConceptualProfiles.Controls.Add(this.txtCorpusFrequencyThreshold1);
            this.panelConceptualProfiles.Controls.Add(this.label7);
            this.panelConceptualProfiles.Controls.Add(this.txtWNExpandedSynsetSim);
            this.panelConceptualProfiles.Controls.Add(this.label8);
            this.panelConceptualProfiles.Location = new System.Drawing.Point(559, 83);
            this.panelConceptualProfiles.Name = "panelConceptualProfiles";
            this.panelConceptualProfiles.Size = new System.Drawing.Size(351, 167);
            this.panelConceptualProfiles.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(267, 39);
            this.label6.TabIndex = 5;
            this.label6.Text = "Similarity of synset paraphrases in conceptual profiles:";
            // 
            // txtParaphraseSynsetSim
            // 
            this.txtParaphraseSynsetSim.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtParaphraseSynsetSim.Location = new System.Drawing.Point(276, 64);
            this.txtParaphraseSynsetSim.Name = "txtParaphraseSynsetSim";
            this.txtParaphraseSynsetSim.Size = new System.Drawing.Size(57, 23);
            this.txtParaphraseSynsetSim.TabIndex = 4;
            this.txtParaphraseSynsetSim.Text = "0.75";
            // 
            // txtCorpusFrequencyThreshold1
            // 
            this.txtCorpusFrequencyThreshold1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCorpusFrequencyThreshold1.Location = new System.Drawing.Point(276, 115);
            this.txtCorpusFrequencyThreshold1.Name = "txtCorpusFrequencyThreshold1";
            this.txtCorpusFrequencyThreshold1.Size = new System.Drawing.Size(57, 23);
            this.txtCorpusFrequencyThreshold1.TabIndex = 3;
            this.txtCorpusFrequencyThreshold1.Text = "2";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(3, 115);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(267, 43);
            this.label7.TabIndex = 2;
            this.label7.Text = "Frequency threshold of words in conceptual profiles:";
            // 
            // txtWNExpandedSynsetSim
            // 
            this.txtWNExpandedSynsetSim.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWNExpandedSynsetSim.Location = new System.Drawing.Point(276, 19);
            this.txtWNExpandedSynsetSim.Name = "txtWNExpandedSynsetSim";
            this.txtWNExpandedSynsetSim.Size = new System.Drawing.Size(57, 23);
            this.txtWNExpandedSynsetSim.TabIndex = 1;
            this.txtWNExpandedSynsetSim.Text = "0.65";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(3, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(267, 42);
            this.label8.TabIndex = 0;
            this.label8.Text = "Similarity of WN expanded synsets in conceptual profiles:";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(38, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(166, 20);
            this.label5.TabIndex = 7;
            this.label5.Text = "Conceptual schema:";
            // 
            // groupLanguage
            // 
            this.groupLanguage.Controls.Add(this.rbSpanish);
            this.groupLanguage.Controls.Add(this.rbEnglish);
            this.groupLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupLanguage.Location = new System.Drawing.Point(335, 27);
            this.groupLanguage.Name = "groupLanguage";
            this.groupLanguage.Size = new System.Drawing.Size(193, 48);
            this.groupLanguage.TabIndex = 8;
            this.groupLanguage.TabStop = false;
            // 
            // rbSpanish
            // 
            this.rbSpanish.AutoSize = true;
            this.rbSpanish.Location = new System.Drawing.Point(97, 17);
            this.rbSpanish.Name = "rbSpanish";
            this.rbSpanish.Size = new System.Drawing.Size(77, 21);
            this.rbSpanish.TabIndex = 1;
            this.rbSpanish.Text = "Spanish";
            this.rbSpanish.UseVisualStyleBackColor = true;
            // 
            // rbEnglish
            // 
            this.rbEnglish.AutoSize = true;
            this.rbEnglish.Checked = true;
            this.rbEnglish.Location = new System.Drawing.Point(19, 18);
            this.rbEnglish.Name = "rbEnglish";
            this.rbEnglish.Size = new System.Drawing.Size(72, 21);
            this.rbEnglish.TabIndex = 0;
            this.rbEnglish.TabStop = true;
            this.rbEnglish.Text = "English";
            this.rbEnglish.UseVisualStyleBackColor = true;
            // 
            // lbNumLexicalContexts
            // 
            this.lbNumLexicalContexts.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNumLexicalContexts.Location = new System.Drawing.Point(44, 541);
            this.lbNumLexicalContexts.Name = "lbNumLexicalContexts";
            this.lbNumLexicalContexts.Size = new System.Drawing.Size(487, 23);
            this.lbNumLexicalContexts.TabIndex = 9;
            this.lbNumLexicalContexts.Text = "lexical contexts";
            this.lbNumLexicalContexts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbNumLexicalContexts.Visible = false;
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.btFilter);
            this.panelFilter.Controls.Add(this.txtFilter);
            this.panelFilter.Location = new System.Drawing.Point(561, 522);
            this.panelFilter.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(348, 60);
            this.panelFilter.TabIndex = 10;
            this.panelFilter.Visible = false;
            // 
            // btFilter
            // 
            this.btFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btFilter.Location = new System.Drawing.Point(274, 18);
            this.btFilter.Name = "btFilter";
            this.btFilter.Size = new System.Drawing.Size(56, 23);
            this.btFilter.TabIndex = 4;
            this.btFilter.Text = "Filter";
            this.btFilter.UseVisualStyleBackColor = true;
            this.btFilter.Click += new System.EventHandler(this.btFilter_Click);
            // 
            // txtFilter
            // 
            this.txtFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilter.Location = new System.Drawing.Point(15, 19);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(254, 23);
            this.txtFilter.TabIndex = 3;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 589);
            this.Controls.Add(this.panelFilter);
            this.Controls.Add(this.lbNumLexicalContexts);
            this.Controls.Add(this.groupLanguage);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panelConceptualProfiles);
            this.Controls.Add(this.panelConceptualContexts);
            this.Controls.Add(this.btContexts);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.btProfiles);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Query Builder: Getting lexical contexts";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelConceptualContexts.ResumeLayout(false);
            this.panelConceptualContexts.PerformLayout();
            this.panelConceptualProfiles.ResumeLayout(false);
            this.panelConceptualProfiles.PerformLayout();
            this.groupLanguage.ResumeLayout(false);
            this.groupLanguage.PerformLayout();
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btProfiles;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Button btContexts;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem assistantToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem instructionsToolStripMenuItem;
        private System.Windows.Forms.Panel panelConceptualContexts;
        private System.Windows.Forms.TextBox txtMaxNumConceptContexts;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSyntagmaticAssociation;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMaxNumSynsetsConceptContext;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCorpusFrequencyThreshold2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelConceptualProfiles;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtParaphraseSynsetSim;
        private System.Windows.Forms.TextBox txtCorpusFrequencyThreshold1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtWNExpandedSynsetSim;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupLanguage;
        private System.Windows.Forms.RadioButton rbSpanish;
        private System.Windows.Forms.RadioButton rbEnglish;
        private System.Windows.Forms.Label lbNumLexicalContexts;
        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.Button btFilter;
        private System.Windows.Forms.TextBox txtFilter;
    }
}
