/*
 * Asks for a table's new name and passes it, trimmed, to the owning DatabaseExplorer through
 * changeTableName. Owner must be that window before the dialog is shown, or the cast in Accept
 * fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TexMiLAB
{
    /// <summary>
    /// Asks for the new name of a table and hands it to the Dataset Exploration window (changeTableName).
    /// </summary>
    public class InputMessage : MetroForm
    {
        private MetroLabel lbMessage;
        private MetroTextBox txtInput;
        private MetroButton btAccept;
        private MetroButton btCancel;

        public InputMessage()
        {
            InitializeComponent();
        }

        private void btAccept_Click(object sender, EventArgs e)
        {
            string newName = txtInput.Text.Trim();
            // A blank or whitespace-only name is refused with a message, and the dialog stays
            // open.
            if (newName == "")
            {
                MetroMessageBox.Show(this, "\n\nPlease, write the new name of the table.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The dialog closes first, and only then does the owner receive the name and rename
            // the table.
            Close();
            ((DatabaseExplorer)Owner).changeTableName(newName);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            lbMessage = new MetroLabel();
            txtInput = new MetroTextBox();
            btAccept = new MetroButton();
            btCancel = new MetroButton();
            SuspendLayout();

            lbMessage.AutoSize = true;
            lbMessage.Location = new Point(23, 70);
            lbMessage.Text = "New name of the table:";
            lbMessage.Name = "lbMessage";

            txtInput.Location = new Point(23, 95);
            txtInput.Size = new Size(354, 26);
            txtInput.Name = "txtInput";

            btAccept.Location = new Point(167, 140);
            btAccept.Size = new Size(100, 30);
            btAccept.Text = "Accept";
            btAccept.Name = "btAccept";
            btAccept.Click += new EventHandler(btAccept_Click);

            btCancel.Location = new Point(277, 140);
            btCancel.Size = new Size(100, 30);
            btCancel.Text = "Cancel";
            btCancel.Name = "btCancel";
            btCancel.Click += new EventHandler(btCancel_Click);

            ClientSize = new Size(400, 190);
            Controls.AddRange(new Control[] { lbMessage, txtInput, btAccept, btCancel });
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InputMessage";
            Text = "Rename Table";
            AcceptButton = btAccept;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
