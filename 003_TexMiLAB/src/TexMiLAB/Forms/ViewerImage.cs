/*
 * ShowImage places an image in a zoomed picture box. Save writes it as PNG under the name that
 * VerifyFileName returns for wordcloud.png in the project folder. Errors, including having no
 * image, are shown in a message box.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TexMiLAB.Preprocessing
{
    /// <summary>
    /// Shows an image (the word cloud of Text Analytics) and saves it as a PNG file in the project folder.
    /// </summary>
    public class ViewerImage : MetroForm
    {
        private PictureBox pictureBox;
        private MetroButton btSave;
        private MetroButton btReturn;

        public ViewerImage()
        {
            InitializeComponent();
        }

        /// <summary>Shows the image.</summary>
        public void ShowImage(Image image)
        {
            pictureBox.Image = image;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The image is null until ShowImage has been called with one.
                if (pictureBox.Image == null)
                    throw new ArgumentException("There is no image to save.");
                // The image is written to the name returned in fileName rather than straight to
                // the requested path.
                RENRENIA.Editor.VerifyFileName(Program.projectFolder + "wordcloud.png", out string fileName);
                pictureBox.Image.Save(fileName, ImageFormat.Png);
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            pictureBox = new PictureBox();
            btSave = new MetroButton();
            btReturn = new MetroButton();
            SuspendLayout();

            pictureBox.Location = new Point(23, 63);
            pictureBox.Size = new Size(967, 548);
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.BackColor = Color.White;
            pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox.Name = "pictureBox";

            btSave.Location = new Point(780, 621);
            btSave.Size = new Size(100, 30);
            btSave.Text = "Save";
            btSave.Name = "btSave";
            btSave.Click += new EventHandler(btSave_Click);

            btReturn.Location = new Point(890, 621);
            btReturn.Size = new Size(100, 30);
            btReturn.Text = "Close";
            btReturn.Name = "btReturn";
            btReturn.Click += new EventHandler(btReturn_Click);

            ClientSize = new Size(1013, 665);
            Controls.AddRange(new Control[] { pictureBox, btSave, btReturn });
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ViewerImage";
            Text = "Image Viewer";
            ResumeLayout(false);
        }
    }
}
