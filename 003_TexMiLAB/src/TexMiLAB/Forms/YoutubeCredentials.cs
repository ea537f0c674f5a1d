using System;
using MetroFramework.Controls;

namespace TexMiLAB.Compilation
{
    /// <summary>
    /// Takes the key of the YouTube Data API v3 and the name of the application and hands them to the API query
    /// window (LoadCredentialsYoutube).
    /// </summary>
    public class YoutubeCredentials : CredentialsForm
    {
        private MetroTextBox txtApiKey;
        private MetroTextBox txtAppName;

        public YoutubeCredentials()
        {
            MetroTextBox[] boxes = layOut("YoutubeCredentials", "YouTube Credentials", ("API key", "ApiKey", true), ("Application name", "AppName", false));
            txtApiKey = boxes[0];
            txtAppName = boxes[1];
            if (APIquery.credentialsYoutube != null)
            {
                txtApiKey.Text = APIquery.credentialsYoutube.ApiKey ?? "";
                txtAppName.Text = APIquery.credentialsYoutube.ApplicationName ?? "";
            }
        }

        protected override void btAccept_Click(object sender, EventArgs e)
        {
            Close();
            ((APIquery)Owner).LoadCredentialsYoutube(txtApiKey.Text.Trim(), txtAppName.Text.Trim());
        }
    }
}
