/*
 * Edits one provider's credentials. The caller passes them to loadData, which also picks the
 * layout: "OpenAlex" shows an unmasked e-mail field and hides the model. Accept builds a new
 * LLM_credentials from the boxes and hands it to whatever window owns the dialog.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TexMiLAB.Transfer
{
    /// <summary>
    /// Edits the credentials of an LLM provider (model and API key) or of OpenAlex (e-mail) and hands them back to
    /// the window that opened it (setCredentials).
    /// </summary>
    public class LLMcredentials : MetroForm
    {
        private MetroLabel lbProvider;
        private LinkLabel linkProvider;
        private MetroLabel lbModel;
        private MetroTextBox txtModel;
        private MetroLabel lbApiKey;
        private MetroTextBox txtApiKey;
        private MetroButton btAccept;
        private MetroButton btCancel;

        /// <summary>
        /// Set by loadData; Accept reads its Provider, so loadData must run before the dialog is
        /// accepted.
        /// </summary>
        private LLM_credentials credentials;
        private string kind = "LLM";

        public LLMcredentials()
        {
            InitializeComponent();
        }

        /// <summary>Fills the dialog.</summary>
        /// <param name="credentials">Current credentials of the provider.</param>
        /// <param name="providerURL">Web page of the provider, shown as a link.</param>
        /// <param name="kind">"LLM" (model and API key) or "OpenAlex" (e-mail).</param>
        public void loadData(LLM_credentials credentials, string providerURL, string kind)
        {
            this.credentials = credentials;
            this.kind = kind;
            lbProvider.Text = "Provider: " + credentials.Provider;
            linkProvider.Text = providerURL ?? "";
            txtModel.Text = credentials.Model ?? "";
            txtApiKey.Text = credentials.ApiKey ?? "";
            // Only the exact string "OpenAlex" switches the layout; any other kind keeps the model
            // and masked API key fields.
            if (kind == "OpenAlex")
            {
                lbApiKey.Text = "E-mail";
                // '\0' turns masking off, so the e-mail is readable while typed.
                txtApiKey.PasswordChar = '\0';
                lbModel.Visible = false;
                txtModel.Visible = false;
            }
        }

        private void btAccept_Click(object sender, EventArgs e)
        {
            // A fresh object is built, so the credentials passed to loadData stay unchanged;
            // Cancel therefore leaves the caller's values as they were.
            LLM_credentials updated = new LLM_credentials(credentials.Provider);
            updated.ApiKey = txtApiKey.Text.Trim();
            // OpenAlex has no model: the name of the service stands in for it once the e-mail is given
            updated.Model = kind == "OpenAlex" ? (updated.ApiKey != "" ? credentials.Provider : "") : txtModel.Text.Trim();
            // Owner is called through dynamic, so any owner with a setCredentials method that
            // accepts LLM_credentials works; the method is resolved at run time.
            Close();
            ((dynamic)Owner).setCredentials(updated);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void linkProvider_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The link text is opened as a URL; if that fails, for example when the text is
                // empty, the error is shown instead of raised.
                Process.Start(linkProvider.Text);
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "\n\nThe web page could not be opened.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            lbProvider = new MetroLabel();
            linkProvider = new LinkLabel();
            lbModel = new MetroLabel();
            txtModel = new MetroTextBox();
            lbApiKey = new MetroLabel();
            txtApiKey = new MetroTextBox();
            btAccept = new MetroButton();
            btCancel = new MetroButton();
            SuspendLayout();

            lbProvider.AutoSize = true;
            lbProvider.Location = new Point(23, 65);
            lbProvider.FontWeight = MetroLabelWeight.Bold;
            lbProvider.Name = "lbProvider";

            linkProvider.AutoSize = true;
            linkProvider.Location = new Point(200, 68);
            linkProvider.Name = "linkProvider";
            linkProvider.LinkClicked += new LinkLabelLinkClickedEventHandler(linkProvider_LinkClicked);

            lbModel.AutoSize = true;
            lbModel.Location = new Point(23, 100);
            lbModel.Text = "Model";
            lbModel.Name = "lbModel";

            txtModel.Location = new Point(120, 97);
            txtModel.Size = new Size(357, 26);
            txtModel.Name = "txtModel";

            lbApiKey.AutoSize = true;
            lbApiKey.Location = new Point(23, 140);
            lbApiKey.Text = "API key";
            lbApiKey.Name = "lbApiKey";

            txtApiKey.Location = new Point(120, 137);
            txtApiKey.Size = new Size(357, 26);
            txtApiKey.PasswordChar = '*';
            txtApiKey.Name = "txtApiKey";

            btAccept.Location = new Point(267, 185);
            btAccept.Size = new Size(100, 30);
            btAccept.Text = "Accept";
            btAccept.Name = "btAccept";
            btAccept.Click += new EventHandler(btAccept_Click);

            btCancel.Location = new Point(377, 185);
            btCancel.Size = new Size(100, 30);
            btCancel.Text = "Cancel";
            btCancel.Name = "btCancel";
            btCancel.Click += new EventHandler(btCancel_Click);

            ClientSize = new Size(500, 235);
            Controls.AddRange(new Control[] { lbProvider, linkProvider, lbModel, txtModel, lbApiKey, txtApiKey, btAccept, btCancel });
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LLMcredentials";
            Text = "Credentials";
            AcceptButton = btAccept;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
