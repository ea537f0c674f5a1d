using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TexMiLAB.Compilation
{
    /// <summary>
    /// Takes the Reddit account and the script app (ID and secret), asks Reddit for an access token
    /// (API.RedditGetAccessToken) and hands everything to the API query window (LoadCredentialsReddit).
    /// </summary>
    public class RedditCredentials : MetroForm
    {
        private MetroTextBox txtUsername;
        private MetroTextBox txtPassword;
        private MetroTextBox txtUserAgent;
        private MetroTextBox txtAppID;
        private MetroTextBox txtAppSecret;

        private MetroButton btAccept;
        private MetroButton btCancel;

        public RedditCredentials()
        {
            InitializeComponent();
            if (APIquery.credentialsReddit != null)
            {
                txtUsername.Text = APIquery.credentialsReddit.Username ?? "";
                txtPassword.Text = APIquery.credentialsReddit.Password ?? "";
                txtUserAgent.Text = APIquery.credentialsReddit.UserAgent ?? "";
                txtAppID.Text = APIquery.credentialsReddit.AppID ?? "";
                txtAppSecret.Text = APIquery.credentialsReddit.AppSecret ?? "";
            }
        }

        private void btAccept_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                RENRENIA.corpus.compilation.API.Reddit.Credentials credentials = new RENRENIA.corpus.compilation.API.Reddit.Credentials(
                    txtUsername.Text.Trim(), txtPassword.Text, txtUserAgent.Text.Trim(), txtAppID.Text.Trim(), txtAppSecret.Text.Trim(), "");
                RENRENIA.corpus.compilation.API.RedditGetAccessToken(credentials, out RENRENIA.corpus.compilation.API.Reddit.Credentials updated);
                Cursor.Current = Cursors.Default;
                Close();
                ((APIquery)Owner).LoadCredentialsReddit(updated.Username, updated.Password, updated.UserAgent, updated.AppID, updated.AppSecret, updated.AccessToken ?? "");
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                string message = ex is AggregateException && ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                MetroMessageBox.Show(this, "\n\nThe access token could not be obtained: " + message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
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
            txtUsername = addField("Username", "Username", 0, false);
            txtPassword = addField("Password", "Password", 1, true);
            txtUserAgent = addField("User agent", "UserAgent", 2, false);
            txtAppID = addField("App ID", "AppID", 3, false);
            txtAppSecret = addField("App secret", "AppSecret", 4, true);

            btAccept = new MetroButton();
            btAccept.Location = new Point(310, 280);
            btAccept.Size = new Size(100, 30);
            btAccept.Text = "Accept";
            btAccept.Name = "btAccept";
            btAccept.Click += new EventHandler(btAccept_Click);

            btCancel = new MetroButton();
            btCancel.Location = new Point(420, 280);
            btCancel.Size = new Size(100, 30);
            btCancel.Text = "Cancel";
            btCancel.Name = "btCancel";
            btCancel.Click += new EventHandler(btCancel_Click);

            Controls.Add(btAccept);
            Controls.Add(btCancel);
            ClientSize = new Size(545, 325);
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RedditCredentials";
            Text = "Reddit Credentials";
            AcceptButton = btAccept;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
