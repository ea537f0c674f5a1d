/*
 * Shows a fixed-size credits window with a read-only text box filled from readme.txt, a return
 * tile that closes the form, a link that launches an external page, and a link that pops up a
 * warning message box. The constructor builds the controls first and then loads the text, so the
 * designer placeholder text in txtViewer is replaced every time the form opens.
 */
namespace TexMiLAB
{
    using MetroFramework.Controls;
    using MetroFramework.Forms;
    using System;
    using System.Windows.Forms;
    using RENRENIA.data;

    public class Credits : MetroForm
    {
        private System.ComponentModel.IContainer components;
        private MetroTile btReturn;
        private PictureBox Explore_image;
        private MetroLink authorWebLink;
        private MetroTextBox txtViewer;
        private MetroLink DisclaimerLink;
        private MetroLabel metroLabel1;

        public Credits()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because txtViewer does not exist until then.
            PrepareInterface();
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void authorWebLink_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the time Process.Start takes to launch the external handler,
            // and is reset as soon as the call returns.
            Cursor.Current = Cursors.WaitCursor;
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("http://author.example/cv/index.html"));
            Cursor.Current = Cursors.Default;
        }

        private void DisclaimerLink_Click(object sender, EventArgs e)
        {
            MessageBox.Show("CSharp Scripting (the Software) is provided 'AS IS' without warranty of any kind, either express or implied. You use the Software at your own risk. You will be solely responsible for any damage to your computer system or loss of data that results from using the Software.",
                                "DISCLAIMER", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void PrepareInterface()
        {
            string text;

            // Removing every "resources\" segment reads the file from the folder above, e.g.
            // "C:\App\resources\" gives "C:\App\readme.txt".
            Files.ReadText(Program.resourcesPath.Replace("resources\\", "") + "readme.txt", out text);

            txtViewer.Text = text;
        }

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Credits));
            btReturn = new MetroTile();
            Explore_image = new PictureBox();
            authorWebLink = new MetroLink();
            txtViewer = new MetroTextBox();
            DisclaimerLink = new MetroLink();
            metroLabel1 = new MetroLabel();
            ((System.ComponentModel.ISupportInitialize)Explore_image).BeginInit();
            SuspendLayout();
            // 
            // btReturn
            // 
            btReturn.ActiveControl = null;
            btReturn.Cursor = Cursors.Hand;
            btReturn.Location = new System.Drawing.Point(1052, 8);
            btReturn.Name = "btReturn";
            btReturn.Size = new System.Drawing.Size(82, 70);
            btReturn.Style = MetroFramework.MetroColorStyle.White;
            btReturn.TabIndex = 8;
            btReturn.TabStop = false;
            btReturn.Theme = MetroFramework.MetroThemeStyle.Light;
            btReturn.TileImage = (System.Drawing.Image)resources.GetObject("btReturn.TileImage");
            btReturn.TileImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btReturn.UseSelectable = true;
            btReturn.UseTileImage = true;
            btReturn.Click += btReturn_Click;
            // 
            // Explore_image
            // 
            Explore_image.BackColor = System.Drawing.Color.White;
            Explore_image.Image = (System.Drawing.Image)resources.GetObject("Explore_image.Image");
            Explore_image.Location = new System.Drawing.Point(23, 89);
            Explore_image.Name = "Explore_image";
            Explore_image.Size = new System.Drawing.Size(64, 64);
            Explore_image.SizeMode = PictureBoxSizeMode.AutoSize;
            Explore_image.TabIndex = 19;
            Explore_image.TabStop = false;
            // 
            // authorWebLink
            // 
            authorWebLink.FontSize = MetroFramework.MetroLinkSize.Tall;
            authorWebLink.ForeColor = System.Drawing.Color.Blue;
            authorWebLink.Location = new System.Drawing.Point(417, 627);
            authorWebLink.Name = "authorWebLink";
            authorWebLink.Size = new System.Drawing.Size(355, 45);
            authorWebLink.TabIndex = 20;
            authorWebLink.Text = "Author: Alex Moreno";
            authorWebLink.UseSelectable = true;
            authorWebLink.Click += authorWebLink_Click;
            // 
            // txtViewer
            // 
            txtViewer.CustomButton.Image = null;
            txtViewer.CustomButton.Location = new System.Drawing.Point(335, 1);
            txtViewer.CustomButton.Name = "";
            txtViewer.CustomButton.Size = new System.Drawing.Size(517, 517);
            txtViewer.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            txtViewer.CustomButton.TabIndex = 1;
            txtViewer.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            txtViewer.CustomButton.UseSelectable = true;
            txtViewer.CustomButton.Visible = false;
            txtViewer.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            txtViewer.Lines = new string[] { "metroTextBox1" };
            txtViewer.Location = new System.Drawing.Point(165, 89);
            txtViewer.MaxLength = 32767;
            txtViewer.Multiline = true;
            txtViewer.Name = "txtViewer";
            txtViewer.PasswordChar = '\0';
            txtViewer.ReadOnly = true;
            txtViewer.ScrollBars = ScrollBars.Vertical;
            txtViewer.SelectedText = "";
            txtViewer.SelectionLength = 0;
            txtViewer.SelectionStart = 0;
            txtViewer.ShortcutsEnabled = true;
            txtViewer.Size = new System.Drawing.Size(853, 519);
            txtViewer.TabIndex = 21;
            txtViewer.Text = "metroTextBox1";
            txtViewer.UseSelectable = true;
            txtViewer.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            txtViewer.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // DisclaimerLink
            // 
            DisclaimerLink.FontSize = MetroFramework.MetroLinkSize.Tall;
            DisclaimerLink.ForeColor = System.Drawing.Color.Red;
            DisclaimerLink.Location = new System.Drawing.Point(417, 687);
            DisclaimerLink.Name = "DisclaimerLink";
            DisclaimerLink.Size = new System.Drawing.Size(355, 45);
            DisclaimerLink.TabIndex = 22;
            DisclaimerLink.Text = "[DISCLAIMER]";
            DisclaimerLink.UseSelectable = true;
            DisclaimerLink.Click += DisclaimerLink_Click;
            // 
            // metroLabel1
            // 
            metroLabel1.AutoSize = true;
            metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            metroLabel1.Location = new System.Drawing.Point(541, 34);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new System.Drawing.Size(97, 25);
            metroLabel1.TabIndex = 23;
            metroLabel1.Text = "TexMiLAB";
            // 
            // Credits
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BorderStyle = MetroFormBorderStyle.FixedSingle;
            ClientSize = new System.Drawing.Size(1135, 740);
            Controls.Add(metroLabel1);
            Controls.Add(DisclaimerLink);
            Controls.Add(txtViewer);
            Controls.Add(authorWebLink);
            Controls.Add(Explore_image);
            Controls.Add(btReturn);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Credits";
            Resizable = false;
            Text = "Credits";
            ((System.ComponentModel.ISupportInitialize)Explore_image).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
