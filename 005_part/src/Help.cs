/*
 * Shows a read-only help window for XML Lab that describes its XML, XPath, XSL and XSL transform
 * tabs. Everything is built in the constructor: the form's title, size and position, and one text
 * box filled from a constant that fills the whole window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace XmlVisualizer
{
    /// <summary>
    /// Help window of XML Lab: what each tab does.
    /// </summary>
    public class Help : Form
    {
        /// <summary>
        /// Line breaks are written as "\r\n" because a multiline TextBox breaks lines only on that
        /// pair, so a bare "\n" would not start a new line.
        /// </summary>
        private const string helpText =
            "XML\r\n" +
            "Open an XML file (button or 'Examples') or start a new one, edit it, validate it (a syntax error moves the caret to the " +
            "line and column of the error) and save it, or save it as a new file.\r\n\r\n" +
            "XPath\r\n" +
            "Choose an XML file, write an XPath query (for example //book/title) and apply it. The nodes found are shown as a tree: " +
            "elements in blue, text in red. The tree can be saved as an indented TXT file.\r\n\r\n" +
            "XSL\r\n" +
            "Open an XSL stylesheet (button or 'Examples') or start a new one, edit it, validate it and save it.\r\n\r\n" +
            "XSL transform\r\n" +
            "Choose one XML file ('single') or a folder whose XML files, subfolders included, are all transformed ('multiple'), " +
            "choose the XSL stylesheet and the output type (TXT, CSV, XML or HTML), and press 'Run'. With a folder the outputs are " +
            "joined, keeping the first line (the header of a CSV) of the first file only. The result can be saved. 'Clear' empties the tab.";

        public Help()
        {
            Text = "XML Lab - Help";
            ClientSize = new Size(620, 420);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;

            TextBox txtHelp = new TextBox();
            txtHelp.Multiline = true;
            txtHelp.ReadOnly = true;
            txtHelp.WordWrap = true;
            txtHelp.ScrollBars = ScrollBars.Vertical;
            // Filling the client area lets the text rewrap when the window is resized.
            txtHelp.Dock = DockStyle.Fill;
            txtHelp.Text = helpText;
            // Setting an empty selection at position zero puts the caret at the start, so the text
            // is not shown highlighted when the box first takes focus.
            txtHelp.Select(0, 0);
            Controls.Add(txtHelp);
        }
    }
}
