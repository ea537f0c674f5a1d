using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TexMiLAB.Compilation
{
    /// <summary>
    /// Takes the key of the Google Custom Search API and the ID of the Programmable Search Engine and hands them
    /// to the API query window (LoadCredentialsGoogle).
    /// </summary>
    public class GoogleCredentials : MetroForm
    {
        private MetroTextBox txtApiKey;
        private MetroTextBox txtSearchEngineID;

        private MetroButton btAccept;
        private MetroButton btCancel;

        public GoogleCredentials()
        {
            InitializeComponent();
            if (APIquery.credentialsGoogle != null)
            {
                txtApiKey.Text = APIquery.credentialsGoogle.ApiKey ?? "";
                txtSearchEngineID.Text = APIquery.credentialsGoogle.SearchEngineId ?? "";
            }
        }

        private void btAccept_Click(object sender, EventArgs e)
        {
            Close();
            ((APIquery)Owner).LoadCredentialsGoogle(txtApiKey.Text.Trim(), txtSearchEngineID.Text.Trim());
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
            txtSearchEngineID = addField("Search engine ID", "SearchEngineID", 1, false);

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
            Name = "GoogleCredentials";
            Text = "Google Credentials";
            AcceptButton = btAccept;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
