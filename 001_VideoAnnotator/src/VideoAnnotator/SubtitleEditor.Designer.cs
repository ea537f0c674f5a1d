using System.ComponentModel;
using System.Windows.Forms;

namespace VideoAnnotator
{
    partial class SubtitleEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubtitleEditor));
            this.dgvSubtitles = new System.Windows.Forms.DataGridView();
            this.lblTooltip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubtitles)).BeginInit();
            this.SuspendLayout();
            //
            // dgvSubtitles
            //
            this.dgvSubtitles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSubtitles.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSubtitles.Location = new System.Drawing.Point(15, 22);
            this.dgvSubtitles.Name = "dgvSubtitles";
            this.dgvSubtitles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSubtitles.Size = new System.Drawing.Size(1312, 624);
            this.dgvSubtitles.TabIndex = 1;
            this.dgvSubtitles.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvSubtitles_CellValidating);
            this.dgvSubtitles.SelectionChanged += new System.EventHandler(this.dgvSubtitles_SelectionChanged);
            //
            // lblTooltip
            //
            this.lblTooltip.AutoSize = true;
            this.lblTooltip.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTooltip.Location = new System.Drawing.Point(23, 663);
            this.lblTooltip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTooltip.Name = "lblTooltip";
            this.lblTooltip.Size = new System.Drawing.Size(13, 17);
            this.lblTooltip.TabIndex = 3;
            this.lblTooltip.Text = "-";
            this.lblTooltip.Visible = false;
            //
            // SubtitleEditor
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1344, 701);
            this.Controls.Add(this.lblTooltip);
            this.Controls.Add(this.dgvSubtitles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubtitleEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Subtitle Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SubtitleEditor_FormClosing);
            this.Load += new System.EventHandler(this.SubtitleEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubtitles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.DataGridView dgvSubtitles;
        private System.Windows.Forms.Label lblTooltip;
    }
}
