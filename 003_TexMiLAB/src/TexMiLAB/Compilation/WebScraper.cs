/*
 * Validates the form's inputs, expands URL placeholders and passes the URLs to one of the RENRENIA
 * scraper routines; results are written under the project folder. The radio-button handlers switch
 * between document mode, where ref and field panels are hidden and content is forced static, and
 * fields mode, which shows them and lets the user choose static or dynamic. On Run, the URLs,
 * variable ranges, reference node and "query AS name" field lines are parsed and checked.
 * Variables are then substituted into the URLs. The Document, Fields and Single output settings
 * select which routine runs. Any ArgumentException, or any other exception, becomes an error box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RENRENIA.corpus.compilation;
using RENRENIA;
using System.IO;

namespace TexMiLAB.Compilation
{           
    public partial class WebScraper : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Shared by every call to waitRandomTime so successive waits draw from one sequence.
        /// </summary>
        static Random randomNumbers = new Random();

        public WebScraper()
        {
            InitializeComponent();
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();          
        }

        private void rbContent_CheckedChanged(object sender, EventArgs e)
        {
            // Only fields mode shows the console option, and only for dynamic content; in document
            // mode the handler does nothing. It fires for both the unchecked and the checked
            // button, which is harmless because it only sets visibility.
            if (rbFields.Checked)
            {
                if (rbStatic.Checked) chkConsole.Visible = false;
                else if (rbDynamic.Checked) chkConsole.Visible = true;
            }

        }

        private void rbOptions_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDocument.Checked)
            {
                // Document mode forces static content and locks the choice, so a later switch to
                // fields starts from static with the console box hidden.
                rbStatic.Checked = true;
                rbDynamic.Checked = false;
                rbStatic.Enabled = false;
                rbDynamic.Enabled = false;
                panelRefNode.Visible = false;
                panelFields.Visible = false;
            }
            else if (rbFields.Checked) // fields
            {
                // The static/dynamic choice is left as it was, and chkConsole visibility is then
                // driven by rbContent_CheckedChanged.
                rbStatic.Enabled = true;
                rbDynamic.Enabled = true;
                panelRefNode.Visible = true;
                panelFields.Visible = true;
            }
        }


        private void btRun_Click(object sender, EventArgs e)
        {
            try
            {                               
                // The wait cursor is reset on both the success path and the catch path.
                Cursor.Current = Cursors.WaitCursor;
                // Splitting on CRLF or LF with empty entries removed ignores blank lines; the text
                // is trimmed first, so a box holding only whitespace gives an empty array.
                string[] urls = txtURLs.Text.Trim().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                string[] variables = txtVariables.Text.Trim().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                string refNode = txtRefNode.Text.Trim();
                string[] fields = txtFields.Text.Trim().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                // Delay is checked first, then the URLs. The reference node and fields are
                // required only in fields mode.
                if (!int.TryParse(txtDelay.Text, out int delay))
                {
                    throw new ArgumentException("Delay value is wrong.");
                }
                else if (urls.Length == 0)
                {
                    throw new ArgumentException("Please, insert at least one URL.");
                }
                else if (rbFields.Checked)
                {
                    if (refNode == "")
                    {
                        throw new ArgumentException("Please, insert the XML path to the reference node.");
                    }
                    else if (fields.Length == 0)
                    {
                        throw new ArgumentException("Please, insert the fields to be selected.");
                    }
                }                
                bool showConsole = chkConsole.Checked;

                Dictionary<string, int[]> parameters = new Dictionary<string, int[]>();
                string msg;

                if (variables.Length > 0)
                {
                    msg = "The syntax of variables is wrong, i.e. var1=min-max; var2=min-max; etc.";
                    foreach (string variable in variables)
                    {
                        // A line such as "page=1-3" gives name "page", min 1, max 3. Extra "=" or
                        // "-" signs change the piece count and are rejected.
                        string[] split = variable.Split(new[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                        if (split.Length != 2) throw new ArgumentException(msg);

                        string name = split[0].Trim();
                        if (parameters.ContainsKey(name))
                            throw new ArgumentException("Names of variables should be unique.");

                        string[] range = split[1].Split(new[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                        if (range.Length != 2) 
                            throw new ArgumentException(msg);
                        if (!int.TryParse(range[0], out int min))
                            throw new ArgumentException(msg);
                        if (!int.TryParse(range[1], out int max))
                            throw new ArgumentException(msg);

                        parameters.Add(name, new int[] { min, max });                     
                    }
                }

                // Field lines are parsed in every mode, so text left in the hidden fields box is
                // still validated.
                Dictionary<string, string> nameFields = new Dictionary<string, string>();
                msg = "The syntax of fields is wrong, i.e. XPath query AS field name";
                List<string> addedNames = new List<string>();
                foreach (string field in fields)
                {
                    // "//h1 AS title" gives query "//h1" and name "title". A line with no
                    // separator, or with more than one, fails the count check.
                    string[] split = field.Split(new[] { " as ", " AS " }, StringSplitOptions.RemoveEmptyEntries);
                    if (split.Length != 2) 
                        throw new ArgumentException(msg);

                    string query = split[0].Trim();                          
                    string name = split[1].Trim();
                    if (addedNames.Contains(name))
                        throw new ArgumentException("The names of fields should be unique.");

                    // The comparison ignores case, so "Id" and "ID" are rejected too.
                    if (name.ToLower() == "id")
                        throw new ArgumentException("You should not use ID as the name of a field.");
                    
                    nameFields.Add(name, query);
                    addedNames.Add(name);
                }

                // Each variable expands the list in turn. Two variables with ranges 1-2 and 1-3
                // turn one URL holding both placeholders into 6 URLs.
                foreach (string variable in parameters.Keys)
                    urls = replaceVariable(urls, variable, parameters[variable]);

                string destinationPath;
                // Document mode and multi-file field scraping write into a "scraped_content"
                // folder. Single-output field scraping collects everything into one string, saved
                // as a CSV file.
                if (rbDocument.Checked || !chkSingleOutput.Checked)
                {
                    destinationPath = Program.projectFolder + "scraped_content";
                    Directory.CreateDirectory(destinationPath);

                    if (rbDocument.Checked)
                        RENRENIA.corpus.compilation.WebScraper.SaveWebContent(urls, delay, destinationPath);
                    else if (!chkSingleOutput.Checked)
                    {
                        if (rbStatic.Checked)
                            RENRENIA.corpus.compilation.WebScraper.SaveStaticHTML(urls, refNode, nameFields, delay, destinationPath);
                        else // dynamic
                            RENRENIA.corpus.compilation.WebScraper.SaveDynamicHTML(urls, refNode, nameFields, delay, showConsole, Program.resourcesPath,
                                destinationPath);
                    }
                }
                else // single output
                {
                    string output = "";
                    if (rbStatic.Checked)
                        RENRENIA.corpus.compilation.WebScraper.ScrapeStaticHTML(urls, refNode, nameFields, delay, ref output);
                    else // dynamic
                        RENRENIA.corpus.compilation.WebScraper.ScrapeDynamicHTML(urls, refNode, nameFields, delay, showConsole, Program.resourcesPath, ref output);

                    // If nothing was scraped, no file is written, but the success message is still
                    // shown.
                    if (output != "")
                    {
                        destinationPath = Program.projectFolder + "scraped_content.csv";
                        Editor.Save(output, destinationPath);
                    }
                }

                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!\n" + 
                    "The scraped content was saved in your project folder.", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the first "{name}" occurrence with every value from min to max, then recurses
        /// on the new list until no URL has the placeholder. For "a{p}b{p}" with range 1-2, the
        /// first pass gives "a1b{p}" and "a2b{p}", and the recursion gives "a1b1", "a1b2", "a2b1",
        /// "a2b2". URLs without the placeholder pass through unchanged. A URL with the placeholder
        /// yields nothing when min exceeds max.
        /// </summary>
        private string[] replaceVariable(string[] urls, string variable, int[] range)
        {
            List<string> nURLs = new List<string>();
            for (int i = 0; i < urls.Length; i++)
            {
                bool found = false;
                // The variable name is inserted into the regex pattern as is, between literal
                // braces.
                System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"{" + variable + "}");
                if (rx.Match(urls[i]).Success)
                {
                    for (int v = range[0]; v <= range[1]; v++)
                        nURLs.Add(rx.Replace(urls[i], v.ToString(), 1));
                    found = true;
                }
                else nURLs.Add(urls[i]);

                // The recursion runs on the whole list built so far; entries that no longer
                // contain the placeholder are copied through unchanged.
                if (found) 
                    nURLs = new List<string>(replaceVariable(nURLs.ToArray(), variable, range));
            }
            return nURLs.ToArray();
        }

        private static void waitRandomTime(int delay)
        {
            // Next's upper bound is exclusive, so delay 5 sleeps a whole number of seconds from 5
            // to 14.
            System.Threading.Thread.Sleep(randomNumbers.Next(delay, delay + 10) * 1000);
        }
    }
}
