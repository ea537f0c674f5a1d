namespace demo
{
    partial class Assistant
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtWord = new System.Windows.Forms.TextBox();
            this.rbEnglish = new System.Windows.Forms.RadioButton();
            this.rbSpanish = new System.Windows.Forms.RadioButton();
            this.btSearch = new System.Windows.Forms.Button();
            this.lstSynsets = new System.Windows.Forms.ListBox();
            this.groupKind = new System.Windows.Forms.GroupBox();
            this.rbConcept = new System.Windows.Forms.RadioButton();
            this.rbPositive = new System.Windows.Forms.RadioButton();
            this.rbNegative = new System.Windows.Forms.RadioButton();
            this.btAdd = new System.Windows.Forms.Button();
            this.btRemove = new System.Windows.Forms.Button();
            this.lstConcepts = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbOperator = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFunction = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSchema = new System.Windows.Forms.TextBox();
            this.btCheck = new System.Windows.Forms.Button();
            this.btUse = new System.Windows.Forms.Button();
            this.lbCheck = new System.Windows.Forms.Label();
            this.groupKind.SuspendLayout();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Word:";
            // txtWord
            this.txtWord.Location = new System.Drawing.Point(60, 12);
            this.txtWord.Name = "txtWord";
            this.txtWord.Size = new System.Drawing.Size(180, 20);
            // rbEnglish
            this.rbEnglish.Checked = true;
            this.rbEnglish.Location = new System.Drawing.Point(250, 12);
            this.rbEnglish.Name = "rbEnglish";
            this.rbEnglish.Size = new System.Drawing.Size(70, 20);
            this.rbEnglish.Text = "English";
            // rbSpanish
            this.rbSpanish.Location = new System.Drawing.Point(320, 12);
            this.rbSpanish.Name = "rbSpanish";
            this.rbSpanish.Size = new System.Drawing.Size(70, 20);
            this.rbSpanish.Text = "Spanish";
            // btSearch
            this.btSearch.Location = new System.Drawing.Point(400, 10);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(90, 24);
            this.btSearch.Text = "Synsets";
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // lstSynsets
            this.lstSynsets.Location = new System.Drawing.Point(12, 42);
            this.lstSynsets.Name = "lstSynsets";
            this.lstSynsets.Size = new System.Drawing.Size(478, 95);
            // groupKind
            this.groupKind.Controls.Add(this.rbConcept);
            this.groupKind.Controls.Add(this.rbPositive);
            this.groupKind.Controls.Add(this.rbNegative);
            this.groupKind.Location = new System.Drawing.Point(12, 142);
            this.groupKind.Name = "groupKind";
            this.groupKind.Size = new System.Drawing.Size(300, 42);
            this.groupKind.Text = "Add as";
            // rbConcept
            this.rbConcept.Checked = true;
            this.rbConcept.Location = new System.Drawing.Point(8, 16);
            this.rbConcept.Name = "rbConcept";
            this.rbConcept.Size = new System.Drawing.Size(80, 20);
            this.rbConcept.Text = "concept";
            // rbPositive
            this.rbPositive.Location = new System.Drawing.Point(95, 16);
            this.rbPositive.Name = "rbPositive";
            this.rbPositive.Size = new System.Drawing.Size(95, 20);
            this.rbPositive.Text = "P- instance";
            // rbNegative
            this.rbNegative.Location = new System.Drawing.Point(195, 16);
            this.rbNegative.Name = "rbNegative";
            this.rbNegative.Size = new System.Drawing.Size(95, 20);
            this.rbNegative.Text = "N- instance";
            // btAdd
            this.btAdd.Location = new System.Drawing.Point(320, 152);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(80, 24);
            this.btAdd.Text = "Add";
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // btRemove
            this.btRemove.Location = new System.Drawing.Point(410, 152);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(80, 24);
            this.btRemove.Text = "Remove";
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // lstConcepts
            this.lstConcepts.Location = new System.Drawing.Point(12, 190);
            this.lstConcepts.Name = "lstConcepts";
            this.lstConcepts.Size = new System.Drawing.Size(478, 69);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 270);
            this.label2.Name = "label2";
            this.label2.Text = "Operator:";
            // cbOperator
            this.cbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperator.Items.AddRange(new object[] { "&", "|", "^" });
            this.cbOperator.Location = new System.Drawing.Point(75, 266);
            this.cbOperator.Name = "cbOperator";
            this.cbOperator.Size = new System.Drawing.Size(50, 21);
            this.cbOperator.SelectedIndexChanged += new System.EventHandler(this.cbOperator_SelectedIndexChanged);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(140, 270);
            this.label3.Name = "label3";
            this.label3.Text = "Function:";
            // txtFunction
            this.txtFunction.Location = new System.Drawing.Point(200, 266);
            this.txtFunction.Name = "txtFunction";
            this.txtFunction.Size = new System.Drawing.Size(290, 20);
            this.txtFunction.TextChanged += new System.EventHandler(this.txtFunction_TextChanged);
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 298);
            this.label4.Name = "label4";
            this.label4.Text = "Conceptual schema:";
            // txtSchema
            this.txtSchema.Location = new System.Drawing.Point(12, 316);
            this.txtSchema.Multiline = true;
            this.txtSchema.Name = "txtSchema";
            this.txtSchema.Size = new System.Drawing.Size(478, 60);
            // btCheck
            this.btCheck.Location = new System.Drawing.Point(12, 384);
            this.btCheck.Name = "btCheck";
            this.btCheck.Size = new System.Drawing.Size(90, 24);
            this.btCheck.Text = "Check";
            this.btCheck.Click += new System.EventHandler(this.btCheck_Click);
            // lbCheck
            this.lbCheck.AutoSize = true;
            this.lbCheck.Location = new System.Drawing.Point(110, 389);
            this.lbCheck.Name = "lbCheck";
            this.lbCheck.Text = "";
            // btUse
            this.btUse.Location = new System.Drawing.Point(380, 384);
            this.btUse.Name = "btUse";
            this.btUse.Size = new System.Drawing.Size(110, 24);
            this.btUse.Text = "Use the schema";
            this.btUse.Click += new System.EventHandler(this.btUse_Click);
            // Assistant
            this.ClientSize = new System.Drawing.Size(502, 420);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtWord);
            this.Controls.Add(this.rbEnglish);
            this.Controls.Add(this.rbSpanish);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.lstSynsets);
            this.Controls.Add(this.groupKind);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btRemove);
            this.Controls.Add(this.lstConcepts);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbOperator);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtFunction);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSchema);
            this.Controls.Add(this.btCheck);
            this.Controls.Add(this.lbCheck);
            this.Controls.Add(this.btUse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Assistant";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assistant: conceptual schema";
            this.groupKind.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtWord;
        private System.Windows.Forms.RadioButton rbEnglish;
        private System.Windows.Forms.RadioButton rbSpanish;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.ListBox lstSynsets;
        private System.Windows.Forms.GroupBox groupKind;
        private System.Windows.Forms.RadioButton rbConcept;
        private System.Windows.Forms.RadioButton rbPositive;
        private System.Windows.Forms.RadioButton rbNegative;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btRemove;
        private System.Windows.Forms.ListBox lstConcepts;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbOperator;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFunction;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSchema;
        private System.Windows.Forms.Button btCheck;
        private System.Windows.Forms.Button btUse;
        private System.Windows.Forms.Label lbCheck;
    }
}
