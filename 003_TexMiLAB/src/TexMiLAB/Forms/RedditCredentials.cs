/*
 * Collects a Reddit account and script app in five text boxes and fills them from
 * APIquery.credentialsReddit when that object exists. On accept it trims every field except the
 * password and requests an access token with an empty token field. It then closes and passes the
 * updated credentials, token included, to the owning APIquery window. Any failure shows a message,
 * and the form stays open so the fields can be corrected.
 */
using System;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

namespace TexMiLAB.Compilation
{
    /// <summary>
    /// Takes the Reddit account and the script app (ID and secret), asks Reddit for an access token
    /// (API.RedditGetAccessToken) and hands everything to the API query window (LoadCredentialsReddit).
    /// </summary>
    public class RedditCredentials : CredentialsForm
    {
        private MetroTextBox txtUsername;
        private MetroTextBox txtPassword;
        private MetroTextBox txtUserAgent;
        private MetroTextBox txtAppID;
        private MetroTextBox txtAppSecret;

        public RedditCredentials()
        {
            // The indexes read just below follow the order of these tuples, so adding or
            // reordering a field means changing those assignments too.
            MetroTextBox[] boxes = layOut("RedditCredentials", "Reddit Credentials", ("Username", "Username", false), ("Password", "Password", true),
                ("User agent", "UserAgent", false), ("App ID", "AppID", false), ("App secret", "AppSecret", true));
            txtUsername = boxes[0];
            txtPassword = boxes[1];
            txtUserAgent = boxes[2];
            txtAppID = boxes[3];
            txtAppSecret = boxes[4];
            // When no credentials are stored yet the boxes stay empty, and the ?? "" guards cover
            // single members that are null.
            if (APIquery.credentialsReddit != null)
            {
                txtUsername.Text = APIquery.credentialsReddit.Username ?? "";
                txtPassword.Text = APIquery.credentialsReddit.Password ?? "";
                txtUserAgent.Text = APIquery.credentialsReddit.UserAgent ?? "";
                txtAppID.Text = APIquery.credentialsReddit.AppID ?? "";
                txtAppSecret.Text = APIquery.credentialsReddit.AppSecret ?? "";
            }
        }

        protected override void btAccept_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The password is passed untrimmed, so any spaces it contains are kept, and the
                // last argument starts the access token empty.
                RENRENIA.corpus.compilation.API.Reddit.Credentials credentials = new RENRENIA.corpus.compilation.API.Reddit.Credentials(
                    txtUsername.Text.Trim(), txtPassword.Text, txtUserAgent.Text.Trim(), txtAppID.Text.Trim(), txtAppSecret.Text.Trim(), "");
                // If the request throws, control jumps to the catch block, so neither Close nor
                // the owner call runs.
                RENRENIA.corpus.compilation.API.RedditGetAccessToken(credentials, out RENRENIA.corpus.compilation.API.Reddit.Credentials updated);
                Cursor.Current = Cursors.Default;
                // The owner gets the result after this form is closed, and a null token reaches it
                // as an empty string.
                Close();
                ((APIquery)Owner).LoadCredentialsReddit(updated.Username, updated.Password, updated.UserAgent, updated.AppID, updated.AppSecret, updated.AccessToken ?? "");
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // An AggregateException hides the real failure, so the message of its first inner
                // exception is shown instead of the wrapper's.
                string message = ex is AggregateException && ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                MetroMessageBox.Show(this, "\n\nThe access token could not be obtained: " + message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
