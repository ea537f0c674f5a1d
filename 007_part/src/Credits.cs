/*
 * Shows the About window of CSharp Scripting with the readme text, a link to the author's web
 * page, a disclaimer link and a Close button. The controls are created with fixed positions and
 * their events are wired in the constructor. The readme is read from the folder above the
 * resources folder, and the viewer stays empty if no readme is there.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RENRENIA.data;

namespace CSharpScripting
{
    /// <summary>
    /// About CSharp Scripting: the readme, the author's link and the disclaimer.
    /// </summary>
    public class Credits : Form
    {
        private TextBox txtViewer = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 40), Size = new Size(600, 300) };
        private LinkLabel authorWebLink = new LinkLabel { Text = "Author: Alex Moreno", Location = new Point(12, 12), AutoSize = true };
        private LinkLabel disclaimerLink = new LinkLabel { Text = "[DISCLAIMER]", Location = new Point(300, 12), AutoSize = true };
        private Button btReturn = new Button { Text = "Close", Location = new Point(537, 350) };

        public Credits()
        {
            Text = "About CSharp Scripting";
            ClientSize = new Size(624, 385);
            // A fixed dialog border keeps the fixed control positions from being disturbed by
            // resizing.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { txtViewer, authorWebLink, disclaimerLink, btReturn });
            // Process.Start with a URL opens it with the system's default handler for that
            // address.
            authorWebLink.LinkClicked += (sender, e) => Process.Start(new ProcessStartInfo("http://author.example/cv/index.html"));
            disclaimerLink.LinkClicked += (sender, e) => MessageBox.Show("CSharp Scripting (the Software) is provided 'AS IS' without warranty of any kind, either express or implied. You use the Software at your own risk. You will be solely responsible for any damage to your computer system or loss of data that results from using the Software.",
                "DISCLAIMER", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            btReturn.Click += (sender, e) => Close();

            // The same path rule as CodeAssistant.readSetting: removing "resources\" from
            // "C:\App\resources\" gives "C:\App\readme.txt".
            string readme = Program.resourcesPath.Replace("resources\\", "") + "readme.txt";
            if (File.Exists(readme))
            {
                // Files.ReadText fills the viewer with the readme's text through its out
                // parameter.
                Files.ReadText(readme, out string text);
                txtViewer.Text = text;
            }
        }
    }
}
