/*
 * Base window for entering credentials. A derived form calls layOut with its fields, which stacks
 * one label and text box per field 40 pixels apart, places Accept and Cancel below them and sizes
 * the window to fit. The derived form reads the values from the returned boxes when its
 * btAccept_Click runs.
 */
using System;
using System.Drawing;
using System.Linq;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TexMiLAB.Compilation
{
    /// <summary>
    /// A credentials window of the API query: one labelled text box per credential, then Accept and Cancel.
    /// </summary>
    public abstract class CredentialsForm : MetroForm
    {
        /// <summary>Lays out the window and returns the text boxes of the fields (label, name, hidden), in order.</summary>
        protected MetroTextBox[] layOut(string name, string title, params (string label, string name, bool secret)[] fields)
        {
            SuspendLayout();
            // The row index from Select fixes each field's height. Example: three fields put
            // labels at 73, 113 and 153, the buttons at 200, and give a client height of 245.
            MetroTextBox[] boxes = fields.Select((field, row) => addField(field.label, field.name, row, field.secret)).ToArray();
            int top = 80 + fields.Length * 40;

            MetroButton btAccept = addButton("Accept", 310, top);
            btAccept.Click += new EventHandler(btAccept_Click);
            MetroButton btCancel = addButton("Cancel", 420, top);
            btCancel.Click += (sender, e) => Close();

            ClientSize = new Size(545, top + 45);
            BorderStyle = MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = name;
            Text = title;
            // Pressing Enter in any box triggers Accept.
            AcceptButton = btAccept;
            ResumeLayout(false);
            PerformLayout();
            return boxes;
        }

        /// <summary>
        /// Wired to Accept by layOut; each derived form decides what Accept does.
        /// </summary>
        protected abstract void btAccept_Click(object sender, EventArgs e);

        private MetroTextBox addField(string label, string name, int row, bool secret)
        {
            MetroLabel lb = new MetroLabel();
            lb.AutoSize = true;
            lb.Location = new Point(23, 73 + row * 40);
            lb.Text = label;
            // Controls are named from the field name: "ApiKey" gives lbApiKey and txtApiKey.
            lb.Name = "lb" + name;
            MetroTextBox txt = new MetroTextBox();
            txt.Location = new Point(180, 70 + row * 40);
            txt.Size = new Size(340, 26);
            txt.Name = "txt" + name;
            // Secret fields show '*' in place of each typed character.
            if (secret) { txt.PasswordChar = '*'; }
            Controls.Add(lb);
            Controls.Add(txt);
            return txt;
        }

        private MetroButton addButton(string text, int left, int top)
        {
            MetroButton button = new MetroButton();
            button.Location = new Point(left, top);
            button.Size = new Size(100, 30);
            button.Text = text;
            // Named "bt" plus the caption, giving btAccept and btCancel.
            button.Name = "bt" + text;
            Controls.Add(button);
            return button;
        }
    }
}
