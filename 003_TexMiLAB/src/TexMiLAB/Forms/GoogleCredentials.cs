using System;
using MetroFramework.Controls;

namespace TexMiLAB.Compilation
{
    /// <summary>
    /// Takes the key of the Google Custom Search API and the ID of the Programmable Search Engine and hands them
    /// to the API query window (LoadCredentialsGoogle).
    /// </summary>
    public class GoogleCredentials : CredentialsForm
    {
        private MetroTextBox txtApiKey;
        private MetroTextBox txtSearchEngineID;

        public GoogleCredentials()
        {
            MetroTextBox[] boxes = layOut("GoogleCredentials", "Google Credentials", ("API key", "ApiKey", true), ("Search engine ID", "SearchEngineID", false));
            txtApiKey = boxes[0];
            txtSearchEngineID = boxes[1];
            if (APIquery.credentialsGoogle != null)
            {
                txtApiKey.Text = APIquery.credentialsGoogle.ApiKey ?? "";
                txtSearchEngineID.Text = APIquery.credentialsGoogle.SearchEngineId ?? "";
            }
        }

        protected override void btAccept_Click(object sender, EventArgs e)
        {
            Close();
            ((APIquery)Owner).LoadCredentialsGoogle(txtApiKey.Text.Trim(), txtSearchEngineID.Text.Trim());
        }
    }
}
