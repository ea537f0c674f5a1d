namespace demo
{
    partial class Instructions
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
            this.txtInstructions = new System.Windows.Forms.TextBox();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // txtInstructions
            this.txtInstructions.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtInstructions.Location = new System.Drawing.Point(12, 12);
            this.txtInstructions.Multiline = true;
            this.txtInstructions.Name = "txtInstructions";
            this.txtInstructions.ReadOnly = true;
            this.txtInstructions.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtInstructions.Size = new System.Drawing.Size(776, 400);
            this.txtInstructions.WordWrap = false;
            // btClose
            this.btClose.Location = new System.Drawing.Point(698, 420);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(90, 26);
            this.btClose.Text = "Close";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // Instructions
            this.ClientSize = new System.Drawing.Size(800, 456);
            this.Controls.Add(this.txtInstructions);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Instructions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Instructions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtInstructions;
        private System.Windows.Forms.Button btClose;
    }
}
