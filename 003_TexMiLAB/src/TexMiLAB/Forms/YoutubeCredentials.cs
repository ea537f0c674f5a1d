using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TexMiLAB.Compilation
{
    /// <summary>
    /// Takes the key of the YouTube Data API v3 and the name of the application and hands them to the API query
    /// window (LoadCredentialsYoutube).
    /// </summary>
    public class YoutubeCredentials : MetroForm
    {
        private MetroTextBox txtApiKey;
        private MetroTextBox txtAppName;

        private MetroButton btAccept;
        private MetroButton btCancel;

        public YoutubeCredentials()
        {
            InitializeComponent();
            if (APIquery.credentialsYoutube != null)
            {
                txtApiKey.Text = APIquery.credentialsYoutube.ApiKey ?? "";
                txtAppName.Text = APIquery.credentialsYoutube.ApplicationName ?? "";
            }
        }

        private void btAccept_Click(object sender, EventArgs e)
        {
            Close();
            ((APIquery)Owner).LoadCredentialsYoutube(txtApiKey.Text.Trim(), txtAppName.Text.Trim());
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private MetroTextBox addField(string label, string name, int row, bool secret)
        {
            MetroLabel lb = new MetroLabel();
            lb.AutoSize = true;
            lb.Location = new Point(23, 73 + row * 40);
            lb.Text = label;
            lb.Name = "lb" + name;
            MetroTextBox txt = new MetroTextBox();
            txt.Location = new Point(180, 70 + row * 40);
            txt.Size = new Size(340, 26);
            txt.Name = "txt" + name;
            if (secret) { txt.PasswordChar = '*'; }
            Controls.Add(lb);
            Controls.Add(txt);
            return txt;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            txtApiKey = addField("API key", "ApiKey", 0, true);
            txtAppName = addField("Application name", "AppName", 1, false);

            btAccept = new MetroButton();
            btAccept.Location = new Point(310, 160);
            btAccept.Size = new Size(100, 30);
            btAccept.Text = "Accept";
            btAccept.Name = "btAccept";
            btAccept.Click += new EventHandler(btAccept_Click);

            btCancel = new MetroButton();
            btCancel.Location = new Point(420, 160);
            btCancel.Size = new Size(100, 30);
            btCancel.Text = "Cancel";
            btCancel.Name = "btCancel";
            btCancel.Click += new EventHandler(btCancel_Click);

            Controls.Add(btAccept);
            Controls.Add(btCancel);
            ClientSize = new Size(545, 205);
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "YoutubeCredentials";
            Text = "YouTube Credentials";
            AcceptButton = btAccept;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
