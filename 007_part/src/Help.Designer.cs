namespace CSharpScripting
{
    partial class Help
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Help));
            this.lbMethods = new System.Windows.Forms.ListBox();
            this.txtMethodInfo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.btFilter = new System.Windows.Forms.Button();
            this.btGetResults = new System.Windows.Forms.Button();
            this.lbTopics = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btGetCode = new System.Windows.Forms.Button();
            this.lbClasses = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbMethods
            // 
            this.lbMethods.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMethods.FormattingEnabled = true;
            this.lbMethods.ItemHeight = 20;
            this.lbMethods.Location = new System.Drawing.Point(505, 43);
            this.lbMethods.Name = "lbMethods";
            this.lbMethods.Size = new System.Drawing.Size(722, 324);
            this.lbMethods.Sorted = true;
            this.lbMethods.TabIndex = 0;
            this.lbMethods.SelectedIndexChanged += new System.EventHandler(this.lbMethods_SelectedIndexChanged);
            // 
            // txtMethodInfo
            // 
            this.txtMethodInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMethodInfo.Location = new System.Drawing.Point(25, 428);
            this.txtMethodInfo.Multiline = true;
            this.txtMethodInfo.Name = "txtMethodInfo";
            this.txtMethodInfo.ReadOnly = true;
            this.txtMethodInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMethodInfo.Size = new System.Drawing.Size(1202, 261);
            this.txtMethodInfo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(501, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Methods:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(21, 396);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Parameters:";
            // 
            // txtFilter
            // 
            this.txtFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilter.Location = new System.Drawing.Point(719, 15);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(383, 22);
            this.txtFilter.TabIndex = 5;
            // 
            // btFilter
            // 
            this.btFilter.Location = new System.Drawing.Point(594, 15);
            this.btFilter.Name = "btFilter";
            this.btFilter.Size = new System.Drawing.Size(119, 23);
            this.btFilter.TabIndex = 6;
            this.btFilter.Text = "Filter";
            this.btFilter.UseVisualStyleBackColor = true;
            this.btFilter.Click += new System.EventHandler(this.btFilter_Click);
            // 
            // btGetResults
            // 
            this.btGetResults.Location = new System.Drawing.Point(1108, 14);
            this.btGetResults.Name = "btGetResults";
            this.btGetResults.Size = new System.Drawing.Size(119, 23);
            this.btGetResults.TabIndex = 7;
            this.btGetResults.Text = "Get results";
            this.btGetResults.UseVisualStyleBackColor = true;
            this.btGetResults.Click += new System.EventHandler(this.btGetResults_Click);
            // 
            // lbTopics
            // 
            this.lbTopics.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTopics.FormattingEnabled = true;
            this.lbTopics.ItemHeight = 20;
            this.lbTopics.Location = new System.Drawing.Point(25, 43);
            this.lbTopics.Name = "lbTopics";
            this.lbTopics.Size = new System.Drawing.Size(233, 324);
            this.lbTopics.Sorted = true;
            this.lbTopics.TabIndex = 8;
            this.lbTopics.SelectedIndexChanged += new System.EventHandler(this.lbTopics_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(21, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "Topics:";
            // 
            // btGetCode
            // 
            this.btGetCode.Location = new System.Drawing.Point(1108, 396);
            this.btGetCode.Name = "btGetCode";
            this.btGetCode.Size = new System.Drawing.Size(119, 23);
            this.btGetCode.TabIndex = 10;
            this.btGetCode.Text = "Get code";
            this.btGetCode.UseVisualStyleBackColor = true;
            this.btGetCode.Visible = false;
            this.btGetCode.Click += new System.EventHandler(this.btGetCode_Click);
            // 
            // lbClasses
            // 
            this.lbClasses.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbClasses.FormattingEnabled = true;
            this.lbClasses.ItemHeight = 20;
            this.lbClasses.Location = new System.Drawing.Point(266, 43);
            this.lbClasses.Name = "lbClasses";
            this.lbClasses.Size = new System.Drawing.Size(233, 324);
            this.lbClasses.Sorted = true;
            this.lbClasses.TabIndex = 11;
            this.lbClasses.SelectedIndexChanged += new System.EventHandler(this.lbClasses_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(262, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 20);
            this.label4.TabIndex = 12;
            this.label4.Text = "Classes:";
            // 
            // Help
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1252, 701);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbClasses);
            this.Controls.Add(this.btGetCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbTopics);
            this.Controls.Add(this.btGetResults);
            this.Controls.Add(this.btFilter);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMethodInfo);
            this.Controls.Add(this.lbMethods);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Help";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CSharp Scripting - Help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox lbMethods;
        private System.Windows.Forms.TextBox txtMethodInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Button btFilter;
        private System.Windows.Forms.Button btGetResults;
        private System.Windows.Forms.ListBox lbTopics;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btGetCode;
        private System.Windows.Forms.ListBox lbClasses;
        private System.Windows.Forms.Label label4;
    }
}
