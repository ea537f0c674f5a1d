namespace TexMiLAB.Transfer
{
    partial class ImageToText
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageToText));
            this.btCredentials = new System.Windows.Forms.Button();
            this.listModel = new MetroFramework.Controls.MetroComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPrompt = new MetroFramework.Controls.MetroTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.txtTopP = new MetroFramework.Controls.MetroTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTopK = new MetroFramework.Controls.MetroTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMaxTokens = new MetroFramework.Controls.MetroTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btDownload = new MetroFramework.Controls.MetroButton();
            this.txtTemperature = new MetroFramework.Controls.MetroTextBox();
            this.btExecute = new MetroFramework.Controls.MetroButton();
            this.txtOutput = new MetroFramework.Controls.MetroTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtImage = new MetroFramework.Controls.MetroTextBox();
            this.btSearchImage = new MetroFramework.Controls.MetroButton();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // btCredentials
            // 
            this.btCredentials.BackColor = System.Drawing.Color.Red;
            this.btCredentials.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btCredentials.ForeColor = System.Drawing.Color.Yellow;
            this.btCredentials.Location = new System.Drawing.Point(989, 77);
            this.btCredentials.Name = "btCredentials";
            this.btCredentials.Size = new System.Drawing.Size(82, 30);
            this.btCredentials.TabIndex = 144;
            this.btCredentials.Text = "credentials";
            this.btCredentials.UseVisualStyleBackColor = false;
            this.btCredentials.Visible = false;
            this.btCredentials.Click += new System.EventHandler(this.btCredentials_Click);
            // 
            // listModel
            // 
            this.listModel.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listModel.FormattingEnabled = true;
            this.listModel.ItemHeight = 29;
            this.listModel.Location = new System.Drawing.Point(553, 31);
            this.listModel.Name = "listModel";
            this.listModel.Size = new System.Drawing.Size(518, 35);
            this.listModel.Sorted = true;
            this.listModel.TabIndex = 143;
            this.listModel.UseSelectable = true;
            this.listModel.SelectedIndexChanged += new System.EventHandler(this.listModel_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(479, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 24);
            this.label7.TabIndex = 142;
            this.label7.Text = "Model:";
            // 
            // txtPrompt
            // 
            // 
            // 
            // 
            this.txtPrompt.CustomButton.Image = null;
            this.txtPrompt.CustomButton.Location = new System.Drawing.Point(732, 1);
            this.txtPrompt.CustomButton.Name = "";
            this.txtPrompt.CustomButton.Size = new System.Drawing.Size(137, 137);
            this.txtPrompt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtPrompt.CustomButton.TabIndex = 1;
            this.txtPrompt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtPrompt.CustomButton.UseSelectable = true;
            this.txtPrompt.CustomButton.Visible = false;
            this.txtPrompt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtPrompt.Lines = new string[0];
            this.txtPrompt.Location = new System.Drawing.Point(201, 176);
            this.txtPrompt.MaxLength = 32767;
            this.txtPrompt.Multiline = true;
            this.txtPrompt.Name = "txtPrompt";
            this.txtPrompt.PasswordChar = '\0';
            this.txtPrompt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrompt.SelectedText = "";
            this.txtPrompt.SelectionLength = 0;
            this.txtPrompt.SelectionStart = 0;
            this.txtPrompt.ShortcutsEnabled = true;
            this.txtPrompt.Size = new System.Drawing.Size(870, 139);
            this.txtPrompt.TabIndex = 141;
            this.txtPrompt.UseSelectable = true;
            this.txtPrompt.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtPrompt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(75, 176);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 24);
            this.label1.TabIndex = 140;
            this.label1.Text = "Prompt:";
            // 
            // btReturn
            // 
            this.btReturn.ActiveControl = null;
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.Location = new System.Drawing.Point(1102, 6);
            this.btReturn.Name = "btReturn";
            this.btReturn.Size = new System.Drawing.Size(82, 70);
            this.btReturn.Style = MetroFramework.MetroColorStyle.White;
            this.btReturn.TabIndex = 139;
            this.btReturn.TabStop = false;
            this.btReturn.Theme = MetroFramework.MetroThemeStyle.Light;
            this.btReturn.TileImage = ((System.Drawing.Image)(resources.GetObject("btReturn.TileImage")));
            this.btReturn.TileImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btReturn.UseSelectable = true;
            this.btReturn.UseTileImage = true;
            this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
            // 
            // txtTopP
            // 
            // 
            // 
            // 
            this.txtTopP.CustomButton.Image = null;
            this.txtTopP.CustomButton.Location = new System.Drawing.Point(31, 2);
            this.txtTopP.CustomButton.Name = "";
            this.txtTopP.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtTopP.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTopP.CustomButton.TabIndex = 1;
            this.txtTopP.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTopP.CustomButton.UseSelectable = true;
            this.txtTopP.CustomButton.Visible = false;
            this.txtTopP.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTopP.Lines = new string[] {
        "0.4"};
            this.txtTopP.Location = new System.Drawing.Point(806, 332);
            this.txtTopP.MaxLength = 32767;
            this.txtTopP.Name = "txtTopP";
            this.txtTopP.PasswordChar = '\0';
            this.txtTopP.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTopP.SelectedText = "";
            this.txtTopP.SelectionLength = 0;
            this.txtTopP.SelectionStart = 0;
            this.txtTopP.ShortcutsEnabled = true;
            this.txtTopP.Size = new System.Drawing.Size(59, 30);
            this.txtTopP.TabIndex = 156;
            this.txtTopP.Text = "0.4";
            this.txtTopP.UseSelectable = true;
            this.txtTopP.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTopP.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(734, 332);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 24);
            this.label5.TabIndex = 155;
            this.label5.Text = "Top P:";
            // 
            // txtTopK
            // 
            // 
            // 
            // 
            this.txtTopK.CustomButton.Image = null;
            this.txtTopK.CustomButton.Location = new System.Drawing.Point(31, 2);
            this.txtTopK.CustomButton.Name = "";
            this.txtTopK.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtTopK.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTopK.CustomButton.TabIndex = 1;
            this.txtTopK.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTopK.CustomButton.UseSelectable = true;
            this.txtTopK.CustomButton.Visible = false;
            this.txtTopK.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTopK.Lines = new string[] {
        "40"};
            this.txtTopK.Location = new System.Drawing.Point(663, 332);
            this.txtTopK.MaxLength = 32767;
            this.txtTopK.Name = "txtTopK";
            this.txtTopK.PasswordChar = '\0';
            this.txtTopK.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTopK.SelectedText = "";
            this.txtTopK.SelectionLength = 0;
            this.txtTopK.SelectionStart = 0;
            this.txtTopK.ShortcutsEnabled = true;
            this.txtTopK.Size = new System.Drawing.Size(59, 30);
            this.txtTopK.TabIndex = 154;
            this.txtTopK.Text = "40";
            this.txtTopK.UseSelectable = true;
            this.txtTopK.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTopK.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(591, 332);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 24);
            this.label4.TabIndex = 153;
            this.label4.Text = "Top K:";
            // 
            // txtMaxTokens
            // 
            // 
            // 
            // 
            this.txtMaxTokens.CustomButton.Image = null;
            this.txtMaxTokens.CustomButton.Location = new System.Drawing.Point(31, 2);
            this.txtMaxTokens.CustomButton.Name = "";
            this.txtMaxTokens.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtMaxTokens.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtMaxTokens.CustomButton.TabIndex = 1;
            this.txtMaxTokens.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtMaxTokens.CustomButton.UseSelectable = true;
            this.txtMaxTokens.CustomButton.Visible = false;
            this.txtMaxTokens.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtMaxTokens.Lines = new string[] {
        "200"};
            this.txtMaxTokens.Location = new System.Drawing.Point(326, 332);
            this.txtMaxTokens.MaxLength = 32767;
            this.txtMaxTokens.Name = "txtMaxTokens";
            this.txtMaxTokens.PasswordChar = '\0';
            this.txtMaxTokens.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMaxTokens.SelectedText = "";
            this.txtMaxTokens.SelectionLength = 0;
            this.txtMaxTokens.SelectionStart = 0;
            this.txtMaxTokens.ShortcutsEnabled = true;
            this.txtMaxTokens.Size = new System.Drawing.Size(59, 30);
            this.txtMaxTokens.TabIndex = 152;
            this.txtMaxTokens.Text = "200";
            this.txtMaxTokens.UseSelectable = true;
            this.txtMaxTokens.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtMaxTokens.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(204, 332);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 24);
            this.label6.TabIndex = 151;
            this.label6.Text = "Max. tokens:";
            // 
            // btDownload
            // 
            this.btDownload.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btDownload.Location = new System.Drawing.Point(819, 536);
            this.btDownload.Name = "btDownload";
            this.btDownload.Size = new System.Drawing.Size(114, 41);
            this.btDownload.TabIndex = 150;
            this.btDownload.Text = "Download";
            this.btDownload.UseSelectable = true;
            this.btDownload.Visible = false;
            this.btDownload.Click += new System.EventHandler(this.btDownload_Click);
            // 
            // txtTemperature
            // 
            // 
            // 
            // 
            this.txtTemperature.CustomButton.Image = null;
            this.txtTemperature.CustomButton.Location = new System.Drawing.Point(31, 2);
            this.txtTemperature.CustomButton.Name = "";
            this.txtTemperature.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtTemperature.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTemperature.CustomButton.TabIndex = 1;
            this.txtTemperature.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTemperature.CustomButton.UseSelectable = true;
            this.txtTemperature.CustomButton.Visible = false;
            this.txtTemperature.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTemperature.Lines = new string[] {
        "0.7"};
            this.txtTemperature.Location = new System.Drawing.Point(522, 332);
            this.txtTemperature.MaxLength = 32767;
            this.txtTemperature.Name = "txtTemperature";
            this.txtTemperature.PasswordChar = '\0';
            this.txtTemperature.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTemperature.SelectedText = "";
            this.txtTemperature.SelectionLength = 0;
            this.txtTemperature.SelectionStart = 0;
            this.txtTemperature.ShortcutsEnabled = true;
            this.txtTemperature.Size = new System.Drawing.Size(59, 30);
            this.txtTemperature.TabIndex = 149;
            this.txtTemperature.Text = "0.7";
            this.txtTemperature.UseSelectable = true;
            this.txtTemperature.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTemperature.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btExecute
            // 
            this.btExecute.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btExecute.Location = new System.Drawing.Point(958, 536);
            this.btExecute.Name = "btExecute";
            this.btExecute.Size = new System.Drawing.Size(114, 41);
            this.btExecute.TabIndex = 148;
            this.btExecute.Text = "Execute";
            this.btExecute.UseSelectable = true;
            this.btExecute.Visible = false;
            this.btExecute.Click += new System.EventHandler(this.btExecute_Click);
            // 
            // txtOutput
            // 
            // 
            // 
            // 
            this.txtOutput.CustomButton.Image = null;
            this.txtOutput.CustomButton.Location = new System.Drawing.Point(732, 1);
            this.txtOutput.CustomButton.Name = "";
            this.txtOutput.CustomButton.Size = new System.Drawing.Size(137, 137);
            this.txtOutput.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOutput.CustomButton.TabIndex = 1;
            this.txtOutput.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOutput.CustomButton.UseSelectable = true;
            this.txtOutput.CustomButton.Visible = false;
            this.txtOutput.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtOutput.Lines = new string[0];
            this.txtOutput.Location = new System.Drawing.Point(201, 381);
            this.txtOutput.MaxLength = 32767;
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.PasswordChar = '\0';
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOutput.SelectedText = "";
            this.txtOutput.SelectionLength = 0;
            this.txtOutput.SelectionStart = 0;
            this.txtOutput.ShortcutsEnabled = true;
            this.txtOutput.Size = new System.Drawing.Size(870, 139);
            this.txtOutput.TabIndex = 147;
            this.txtOutput.UseSelectable = true;
            this.txtOutput.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtOutput.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(392, 332);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 24);
            this.label3.TabIndex = 146;
            this.label3.Text = "Temperature:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(75, 381);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 24);
            this.label2.TabIndex = 145;
            this.label2.Text = "Response:";
            // 
            // txtImage
            // 
            // 
            // 
            // 
            this.txtImage.CustomButton.Image = null;
            this.txtImage.CustomButton.Location = new System.Drawing.Point(762, 2);
            this.txtImage.CustomButton.Name = "";
            this.txtImage.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtImage.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtImage.CustomButton.TabIndex = 1;
            this.txtImage.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtImage.CustomButton.UseSelectable = true;
            this.txtImage.CustomButton.Visible = false;
            this.txtImage.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtImage.Lines = new string[0];
            this.txtImage.Location = new System.Drawing.Point(201, 126);
            this.txtImage.MaxLength = 32767;
            this.txtImage.Name = "txtImage";
            this.txtImage.PasswordChar = '\0';
            this.txtImage.ReadOnly = true;
            this.txtImage.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtImage.SelectedText = "";
            this.txtImage.SelectionLength = 0;
            this.txtImage.SelectionStart = 0;
            this.txtImage.ShortcutsEnabled = true;
            this.txtImage.Size = new System.Drawing.Size(790, 30);
            this.txtImage.TabIndex = 158;
            this.txtImage.UseSelectable = true;
            this.txtImage.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtImage.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btSearchImage
            // 
            this.btSearchImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearchImage.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSearchImage.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSearchImage.Location = new System.Drawing.Point(997, 128);
            this.btSearchImage.Name = "btSearchImage";
            this.btSearchImage.Size = new System.Drawing.Size(75, 30);
            this.btSearchImage.TabIndex = 157;
            this.btSearchImage.Text = "search";
            this.btSearchImage.UseSelectable = true;
            this.btSearchImage.Click += new System.EventHandler(this.btSearchImage_Click);
            // 
            // openFile
            // 
            this.openFile.Title = "Open Dataset";
            // 
            // ImageToText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1185, 597);
            this.Controls.Add(this.txtImage);
            this.Controls.Add(this.btSearchImage);
            this.Controls.Add(this.txtTopP);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTopK);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMaxTokens);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btDownload);
            this.Controls.Add(this.txtTemperature);
            this.Controls.Add(this.btExecute);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btCredentials);
            this.Controls.Add(this.listModel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPrompt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btReturn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageToText";
            this.Resizable = false;
            this.Text = "Generative AI: Image-To-Text";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btCredentials;
        private MetroFramework.Controls.MetroComboBox listModel;
        private System.Windows.Forms.Label label7;
        private MetroFramework.Controls.MetroTextBox txtPrompt;
        private System.Windows.Forms.Label label1;
        private MetroFramework.Controls.MetroTile btReturn;
        private MetroFramework.Controls.MetroTextBox txtTopP;
        private System.Windows.Forms.Label label5;
        private MetroFramework.Controls.MetroTextBox txtTopK;
        private System.Windows.Forms.Label label4;
        private MetroFramework.Controls.MetroTextBox txtMaxTokens;
        private System.Windows.Forms.Label label6;
        private MetroFramework.Controls.MetroButton btDownload;
        private MetroFramework.Controls.MetroTextBox txtTemperature;
        private MetroFramework.Controls.MetroButton btExecute;
        private MetroFramework.Controls.MetroTextBox txtOutput;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private MetroFramework.Controls.MetroTextBox txtImage;
        private MetroFramework.Controls.MetroButton btSearchImage;
        private System.Windows.Forms.OpenFileDialog openFile;
    }
}
