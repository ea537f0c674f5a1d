/*
 * Runs a window with one tab per data source (Generic endpoints, Google, Reddit, Wikipedia,
 * YouTube). Each run handler checks the tab's inputs, calls the matching `API` method and passes
 * the returned text to `showResult`. `showResult` fills the shared result box and item count, or
 * writes long output to the project folder. State is shared in three places: the static credential
 * objects, the Google query and parameter objects built up by the Add buttons, and the result box
 * itself, which the Reddit and YouTube extract handlers parse back as CSV. Google, Reddit and
 * YouTube runs need their credentials button to be green first, and an extract needs a prior
 * search result in the box.
 */
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RENRENIA.corpus.compilation;
using static RENRENIA.corpus.preprocessing.DatasetConversion;
using RENRENIA.data;
using System.Linq;
using System.Collections.Generic;

namespace TexMiLAB.Compilation
{
    public partial class APIquery : MetroForm
    {
        /// <summary>
        /// Static, so credentials outlive a single window. The designer still paints each
        /// credentials button red on every new form, and the run handlers check the button colour,
        /// not these fields, so credentials must be reloaded after reopening the form.
        /// </summary>
        public static RENRENIA.corpus.compilation.API.Google.Credentials credentialsGoogle = null;
        public static RENRENIA.corpus.compilation.API.Reddit.Credentials credentialsReddit = null;
        public static RENRENIA.corpus.compilation.API.YouTube.Credentials credentialsYoutube = null;
        /// <summary>
        /// Null until the first Add press and again after reset; the Run handler passes whatever is
        /// current, null included, to the search call.
        /// </summary>
        RENRENIA.corpus.compilation.API.Google.Query queryGoogle = null;
        RENRENIA.corpus.compilation.API.Google.Parameters parametersGoogle = null;
        public APIquery()
        {
            // After the controls are built, the Generic tab replaces the designer's selected index
            // 2. That change raises the tab-changed handler, which hides the empty result panel.
            InitializeComponent();
            // tabpanel
            tabPanel.SelectedTab = tabPanel.TabPages["panelGeneric"];
            // query
            Google_listQuery.Items.Add("ExactTerms");
            Google_listQuery.Items.Add("ExcludeTerms");
            Google_listQuery.Items.Add("OrTerms");
            Google_listQuery.Items.Add("Q");
            // Index 3 selects "Q". These item strings must equal public field names on the query
            // type, because `updatepropertyObject` finds the field by this text through
            // reflection.
            Google_listQuery.SelectedIndex = 3;
            // parameters
            Google_listParams.Items.Add("DateRestrict");
            Google_listParams.Items.Add("FileType");
            Google_listParams.Items.Add("LinkSite");
            Google_listParams.Items.Add("Lr");
            Google_listParams.Items.Add("RelatedSite");
            Google_listParams.Items.Add("SiteSearch");
            Google_listParams.Items.Add("SiteSearchFilter");
            // Index 3 is "Lr". Setting it raises `Google_listParams_SelectedIndexChanged`, which
            // swaps the free-text box for the language list, so the form opens with the language
            // list shown.
            Google_listParams.SelectedIndex = 3;
            Google_listLanguage.Items.Add("English");
            Google_listLanguage.Items.Add("Spanish");
            // The language list has no "-" entry, so a Google language is always selected;
            // `Google_btAddParams_Click` turns "English" into "eng".
            Google_listLanguage.SelectedIndex = 0;
            // Reddit
            Reddit_listLanguage.Items.Add("-");
            Reddit_listLanguage.Items.Add("English");
            Reddit_listLanguage.Items.Add("Spanish");
            // "-" at index 0 is a placeholder that the Reddit run handler rejects, which forces an
            // explicit language choice; the YouTube and Wikipedia lists below follow the same
            // rule.
            Reddit_listLanguage.SelectedIndex = 0;
            // Youtube
            Youtube_listLanguage.Items.Add("-");
            Youtube_listLanguage.Items.Add("English");
            Youtube_listLanguage.Items.Add("Spanish");
            Youtube_listLanguage.SelectedIndex = 0;
            // Wikipedia
            Wikipedia_listLanguage.Items.Add("-");
            Wikipedia_listLanguage.Items.Add("English");
            Wikipedia_listLanguage.Items.Add("Spanish");
            Wikipedia_listLanguage.SelectedIndex = 0;
        }
        /// <summary>
        /// Switching tabs discards the previous result so the save button cannot write one source's
        /// output under another tab's file name. Only the YouTube extract group is hidden here.
        /// </summary>
        private void tabPanel_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelResult.Visible = false;
            txtResult.Text = "";
            lbNumItems.Text = "";
            // Youtube
            if (((MetroTabControl)sender).SelectedTab.Text=="YouTube")
            {
                // The tab's text is compared, so this branch depends on the "YouTube" caption set
                // in the designer.
                Youtube_groupExtract.Visible = false;
            }
        }
        private void btReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The button caption doubles as the toggle state. "unwrap" turns wrapping off and becomes
        /// "wrap"; any other caption leaves both unchanged.
        /// </summary>
        private void btUnwrap_Click(object sender, EventArgs e)
        {
            if (btUnwrap.Text == "unwrap")
            {
                txtResult.WordWrap = false;
                btUnwrap.Text = "wrap";
            }
            else if (btUnwrap.Text == "wrap")
            {
                txtResult.WordWrap = true;
                btUnwrap.Text = "unwrap";
            }
        }
        /// <summary>
        /// Saves the visible result under the current tab's lowercase name through `save`. Failures
        /// from the write are caught and reported in a message box.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                string result = txtResult.Text.Trim();
                // Skips empty text and the placeholder that `showResult` puts in place of output
                // over 10,000 lines, since that output was already written to disk.
                if (result.Length > 0 && !result.StartsWith("[As the result"))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    save(result, tabPanel.SelectedTab.Text.ToLower());
                    Cursor.Current = Cursors.Default;
                    MetroMessageBox.Show(this, "\n\nThe result has been saved correctly.", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThere was an error when saving the result.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region API calls
        #region Generic
        /// <summary>
        /// Builds a list of endpoint URLs, expands any {name} variables into numeric ranges, and
        /// pairs each XPath query with a column name. Everything is then handed to `API.Call` with
        /// the delay, and the result is shown read-only.
        /// </summary>
        private void Generic_btRun_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // get endpoints
                string[] endpoints = Generic_urls.Text.Trim().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // get variables
                string[] variables = Generic_variables.Text.Trim().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // get fields
                string[] fields = Generic_fields.Text.Trim().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // delay
                int delay;
                // The delay box must hold an integer (default "3"); any other text aborts the run
                // before a request is made.
                if (!int.TryParse(Generic_delay.Text, out delay))
                    throw new ArgumentException("Delay value is wrong.");
                //
                // checkings
                //
                if (endpoints.Length == 0 || fields.Length==0)
                    throw new ArgumentException("Please, insert an API endpoint and the fields to be selected.");
                string errorMessage;
                #region variables (optional)
                // Maps each variable name to {min, max}, both inclusive; an empty variables box
                // leaves this empty and the endpoints pass through unchanged.
                Dictionary<string, int[]> dictVars = new Dictionary<string, int[]>();
                if (variables.Length > 0)
                {
                    errorMessage = "The syntax of variables is wrong, i.e. var1=min-max; var2=min-max; etc.";
                    foreach (string variable in variables)
                    {
                        // A line such as "page=1-5" splits into "page" and "1-5"; a line with no
                        // "=", or with more than one, fails.
                        string[] lista = variable.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                        if (lista.Length != 2)
                            throw new ArgumentException(errorMessage);
                        string variableName = lista[0].Trim();
                        if (dictVars.ContainsKey(variableName))
                            throw new ArgumentException("Names of variables should be unique.");
                        // "1-5" gives min 1 and max 5. Because empty pieces are dropped, "-1-5"
                        // also yields two pieces, "1" and "5", so a leading minus is read as a
                        // separator rather than a sign.
                        string[] listanum = lista[1].Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                        if (listanum.Length != 2)
                            throw new ArgumentException(errorMessage);
                        int min;
                        if (!int.TryParse(listanum[0], out min))
                            throw new ArgumentException(errorMessage);
                        int max;
                        if (!int.TryParse(listanum[1], out max))
                            throw new ArgumentException(errorMessage);
                        dictVars.Add(variableName, new int[] { min, max });
                    }
                }
                #endregion
                #region fields
                List<XPath> listXPath = new List<XPath>();
                errorMessage = "The syntax of fields is wrong, i.e. XPath query AS field name";
                List<string> listNames = new List<string>();
                foreach (string field in fields)
                {
                    // "//h1 AS Title" gives query "//h1" and name "Title". The separator must be "
                    // as " or " AS " with spaces around it; a mixed-case "As" leaves one piece and
                    // raises the syntax error.
                    string[] lista = field.Split(new string[] { " as ", " AS " }, StringSplitOptions.RemoveEmptyEntries);
                    if (lista.Length != 2)
                        throw new ArgumentException(errorMessage);
                    XPath xPath = new XPath();
                    xPath.Query = lista[0].Trim();
                    xPath.Name = lista[1].Trim();
                    if (listNames.Contains(lista[1]))
                        throw new ArgumentException("The names of fields should be unique.");
                    // The comparison ignores case, so "Id" and "ID" are refused as well.
                    if (lista[1].ToLower() == "id")
                        throw new ArgumentException("You should not use ID as the name of a field.");
                    listXPath.Add(xPath);
                    listNames.Add(lista[1]);
                }
                #endregion
                // Each variable is expanded in turn over the whole list, so the counts multiply.
                // One URL with page=1-2 and lang=1-3 becomes 2 × 3 = 6 URLs.
                foreach (string variableName in dictVars.Keys)
                    endpoints = replaceVariable(endpoints, variableName, dictVars[variableName]);
                string result;
                // The XPath names become the fields of the returned text; the call's output is
                // shown read-only like the other finished results.
                API.Call(endpoints, listXPath, delay, out result);
                showResult(result, tabPanel.SelectedTab.Text.ToLower(), true);
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Returns a new array in which every URL containing "{variable}" is replaced by one copy
        /// per integer in the range. The recursion repeats the pass until no copy still holds the
        /// placeholder. URLs without the placeholder are kept in their original order.
        /// </summary>
        private string[] replaceVariable(string[] urls, string variable, int[] range)
        {
            {
                bool found;
                List<string> listReplacement = new List<string>();
                for (int i = 0; i < urls.Length; i++)
                {
                    found = false;
                    // The braces and name are used as a regular expression pattern without
                    // escaping, so characters in the name are read as pattern syntax.
                    System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex("{" + variable + "}");
                    if (rx.Match(urls[i]).Success)
                    {
                        // Only the first occurrence is replaced per copy. With min greater than
                        // max, no copies are made and the URL is dropped from the output.
                        for (int j = range[0]; j <= range[1]; j++)
                            listReplacement.Add(rx.Replace(urls[i], j.ToString(), 1));
                        found = true;
                    }
                    else
                    {
                        listReplacement.Add(urls[i]);
                    }
                    // Recursing on the accumulated list handles a second occurrence of the same
                    // placeholder. "a/{p}/{p}" with 1-2 yields a/1/1, a/1/2, a/2/1, a/2/2; entries
                    // with no placeholder pass through the recursion unchanged.
                    if (found)
                        listReplacement = new List<string>(replaceVariable(listReplacement.ToArray(), variable, range));
                }
                return listReplacement.ToArray();
            }
        }
        #endregion
        #region Google
        /// <summary>
        /// Sends the query and parameter objects as built so far by the Add buttons; either may
        /// still be null if nothing was added.
        /// </summary>
        private void Google_btRun_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The button colour set by `changeColorButton` is the only credential check here;
                // the static field itself is not inspected.
                if (Google_btCredentials.BackColor == Color.Red)
                    throw new ArgumentException("Missing Google credentials.");
                int numItems;
                if (!int.TryParse(Google_numItems.Text, out numItems))
                    throw new ArgumentException("Wrong number of items.");
                string result;
                API.GoogleSearch(credentialsGoogle, queryGoogle, parametersGoogle, numItems, out result);
                showResult(result, tabPanel.SelectedTab.Text.ToLower(), true);
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// When "Lr" is selected, the language list and the text box sit at the same spot on the
        /// panel. Exactly one of them is visible, and `Google_btAddParams_Click` reads whichever
        /// one is shown.
        /// </summary>
        private void Google_listParams_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Google_listParams.Text == "Lr")
            {
                Google_listLanguage.Visible = true;
                Google_txtParams.Visible = false;
            }
            else
            {
                Google_listLanguage.Visible = false;
                Google_txtParams.Visible = true;
            }
        }
        /// <summary>
        /// Creates the query object on first use with every field empty, then sets the field named
        /// by the selected list entry. The box is rewritten with all fields that now hold a value.
        /// </summary>
        private void Google_btAddQuery_Click(object sender, EventArgs e)
        {
            if (queryGoogle == null)
            {
                queryGoogle = new RENRENIA.corpus.compilation.API.Google.Query("", "", "", "");
            }
            string queryText = updatepropertyObject(queryGoogle, Google_listQuery.Text, Google_txtQuery.Text.Trim());
            Google_query.Text = queryText;
        }
        private void Google_btAddParams_Click(object sender, EventArgs e)
        {
            string param;
            // The language value is the first three letters lowercased: "Spanish" gives "spa".
            if (Google_listLanguage.Visible)
                param = Google_listLanguage.Text.Substring(0,3).ToLower();
            else
                param = Google_txtParams.Text.Trim();
            // The object starts with seven empty strings; `updatepropertyObject` lists only
            // non-empty fields, so untouched parameters stay hidden.
            if (parametersGoogle == null)
            {
                parametersGoogle = new RENRENIA.corpus.compilation.API.Google.Parameters("", "", "", "", "", "", "");
            }
            string parameterText = updatepropertyObject(parametersGoogle, Google_listParams.Text, param);
            Google_parameters.Text = parameterText;
        }
        /// <summary>
        /// Uses reflection to assign `val` to the public field named `prop` and then lists every
        /// public field. For example, prop "Q" with val "text mining" adds the line "Q: text
        /// mining". A name with no matching public field leaves `GetField` returning null, so the
        /// first line throws.
        /// </summary>
        public string updatepropertyObject(object ob, string prop, string val)
        {
            ob.GetType().GetField(prop).SetValue(ob, val);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Reflection.FieldInfo[] fieldNames = ob.GetType().GetFields();
            for (int i = 0; i < fieldNames.Length; i++)
            {
                string name = fieldNames[i].Name;
                // Calling `ToString` on each value relies on every field holding a string. The
                // objects are created with empty strings, and this method only ever writes
                // strings.
                string value2 = fieldNames[i].GetValue(ob).ToString();
                if (value2 != "")
                    sb.AppendLine(name + ": " + value2);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Dropping the object means the next Add starts again from all-empty fields, and a Run in
        /// between sends null.
        /// </summary>
        private void Google_btResetQuery_Click(object sender, EventArgs e)
        {
            queryGoogle = null;
            Google_query.Text = "";
        }
        private void Google_btResetParams_Click(object sender, EventArgs e)
        {
            parametersGoogle = null;
            Google_parameters.Text = "";
        }
        /// <summary>
        /// The credentials dialog is modal and owned by this form; the button colour changes only
        /// when a `LoadCredentials` method runs.
        /// </summary>
        private void Google_btCredentials_Click(object sender, EventArgs e)
        {
            GoogleCredentials form = new GoogleCredentials();
            form.ShowDialog(this);
        }
        /// <summary>
        /// Any empty argument turns the button red, which blocks Google runs. The credentials
        /// object is replaced either way, so empty values are still stored.
        /// </summary>
        public void LoadCredentialsGoogle(string apiKey, string searchEngineID)
        {
            if (apiKey == "" || searchEngineID=="")
                changeColorButton("Google_btCredentials", "red");
            else
                changeColorButton("Google_btCredentials", "green");
            credentialsGoogle = new RENRENIA.corpus.compilation.API.Google.Credentials(apiKey, searchEngineID);
        }
        #endregion
        #region Reddit
        /// <summary>
        /// Searches posts for each non-empty line of the queries box. The result stays editable,
        /// and the extract group is shown only when something came back.
        /// </summary>
        private void Reddit_btRun_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (Reddit_btCredentials.BackColor == Color.Red)
                    throw new ArgumentException("Missing Reddit credentials.");
                // Input made only of spaces and line breaks is rejected before splitting; blank
                // lines between queries are then dropped by the split.
                if (Reddit_queries.Text.Trim(new char[] { ' ', '\r', '\n' }).Length == 0)
                    throw new ArgumentException("Your query should include one word at least.");
                string[] queries = Reddit_queries.Text.Trim().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (Reddit_listLanguage.Text == "-")
                    throw new ArgumentException("You should select a language.");
                // "English" becomes "eng" and "Spanish" becomes "spa"; the "-" case is already
                // rejected above, so `Substring` always has at least three characters.
                string lang = Reddit_listLanguage.Text.Substring(0, 3).ToLower();
                int maxPosts;
                if (!int.TryParse(Reddit_maxPosts.Text, out maxPosts))
                    throw new ArgumentException("Wrong maximum number of posts.");
                string result;
                // `Program.resourcesPath` is passed through to the search call in addition to the
                // form's inputs.
                API.RedditSearchPosts(credentialsReddit, queries, lang, maxPosts, Program.resourcesPath, out result);
                showResult(result, tabPanel.SelectedTab.Text.ToLower(), false);
                // An empty result hides the extract group, so comments can only be requested after
                // a search that returned text.
                if (result == "")
                    Reddit_groupExtract.Visible = false;
                else
                    Reddit_groupExtract.Visible = true;
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Parses the current result box as CSV and reads its "Subreddit" and "PostID" columns.
        /// Edits made to the box after the search change which posts are fetched. The comments then
        /// replace the posts, read-only.
        /// </summary>
        private void Reddit_btExtract_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (Reddit_btCredentials.BackColor == Color.Red)
                    throw new ArgumentException("Missing Reddit credentials.");
                int maxComments;
                if (!int.TryParse(Reddit_maxComments.Text, out maxComments))
                    throw new ArgumentException("Wrong maximum number of comments.");
                // Tabs are trimmed as well, so a box holding only whitespace counts as having no
                // posts.
                if (txtResult.Text.Trim(new char[] { ' ', '\t', '\r', '\n' })=="")
                    throw new ArgumentException("There are no posts.");
                System.Data.DataTable table;
                // A box without the "Subreddit" or "PostID" column fails in these helpers, and the
                // message box reports the error.
                RENRENIA.data.DataMisc.ConvertCSVToTable(txtResult.Text, out table);
                string[] subreddits;
                Datatable.GetFieldValues(table, "Subreddit", out subreddits);
                string[] postIDs;
                Datatable.GetFieldValues(table, "PostID", out postIDs);
                string result;
                API.RedditExtractComments(credentialsReddit, subreddits, postIDs, maxComments, out result);
                showResult(result, tabPanel.SelectedTab.Text.ToLower(), true);
                Reddit_groupExtract.Visible = false;
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void Reddit_btCredentials_Click(object sender, EventArgs e)
        {
            RedditCredentials form = new RedditCredentials();
            form.ShowDialog(this);
        }
        /// <summary>
        /// Six values are required; any empty one leaves the button red, though the credentials
        /// object is still rebuilt from what was given.
        /// </summary>
        public void LoadCredentialsReddit(string username, string password, string userAgent, string appId, string appSecret, string accessToken)
        {
            if (username == "" || password == "" || userAgent == "" || appId == "" || appSecret=="" || accessToken == "")
                changeColorButton("Reddit_btCredentials", "red");
            else
                changeColorButton("Reddit_btCredentials", "green");
            credentialsReddit = new RENRENIA.corpus.compilation.API.Reddit.Credentials(username, password, userAgent, appId, appSecret, accessToken);
        }
        #endregion
        #region Wikipedia
        /// <summary>
        /// Needs no credentials. It checks the queries, the language and the page count, then shows
        /// the search result read-only.
        /// </summary>
        private void Wikipedia_btRun_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (Wikipedia_queries.Text.Trim(new char[] { ' ', '\r', '\n' }).Length == 0)
                    throw new ArgumentException("Your query should include one word at least.");
                string[] queries = Wikipedia_queries.Text.Trim().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (Wikipedia_listLanguage.Text == "-")
                    throw new ArgumentException("You should select a language.");
                // Same conversion as the other tabs: "English" becomes "eng".
                string lang = Wikipedia_listLanguage.Text.Substring(0, 3).ToLower();
                int numPages;
                if (!int.TryParse(Wikipedia_pages.Text, out numPages))
                    throw new ArgumentException("Wrong number of pages.");
                string result;
                API.WikipediaSearch(queries, lang, numPages, out result);
                showResult(result, tabPanel.SelectedTab.Text.ToLower(), true);
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Youtube
        /// <summary>
        /// Mirrors the Reddit search: it requires a green credentials button, a query and a
        /// language, and leaves the video list editable for a later extract.
        /// </summary>
        private void Youtube_btRun_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (Youtube_btCredentials.BackColor == Color.Red)
                    throw new ArgumentException("Missing YouTube credentials.");
                if (Youtube_queries.Text.Trim(new char[] { ' ', '\r', '\n' }).Length == 0)
                    throw new ArgumentException("Your query should include one word at least.");
                string[] queries = Youtube_queries.Text.Trim().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (Youtube_listLanguage.Text == "-")
                    throw new ArgumentException("You should select a language.");
                string lang = Youtube_listLanguage.Text.Substring(0, 3).ToLower();
                int maxVideos;
                if (!int.TryParse(Youtube_maxVideos.Text, out maxVideos))
                    throw new ArgumentException("Wrong maximum number of videos.");
                string result;
                API.YouTubeSearchVideos(credentialsYoutube, queries, lang, maxVideos, out result);
                // Passing false keeps the box editable unless `showResult` forces read-only for
                // empty or oversized output.
                showResult(result, tabPanel.SelectedTab.Text.ToLower(), false);
                if (result == "")
                    Youtube_groupExtract.Visible = false;
                else
                    Youtube_groupExtract.Visible = true;
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads the "Video" column from the result box as CSV and fetches up to the given number
        /// of comments for each id. It then hides the extract group until the next search.
        /// </summary>
        private void Youtube_btExtract_Click(object sender, EventArgs e)
        {
            try
            {
                //
                // checkings
                //
                Cursor.Current = Cursors.WaitCursor;
                if (Youtube_btCredentials.BackColor == Color.Red)
                    throw new ArgumentException("Missing YouTube credentials.");
                int maxComments;
                if (!int.TryParse(Youtube_maxComments.Text, out maxComments))
                    throw new ArgumentException("Wrong maximum number of comments.");
                if (txtResult.Text.Trim(new char[] { ' ', '\t', '\r', '\n' }) == "")
                    throw new ArgumentException("There are no videos.");
                DataTable table;
                RENRENIA.data.DataMisc.ConvertCSVToTable(txtResult.Text, out table);
                string[] videoIDs;
                // Only the "Video" column is read; other columns in the box are ignored.
                Datatable.GetFieldValues(table, "Video", out videoIDs);
                string result;
                API.YouTubeExtractComments(credentialsYoutube, videoIDs, maxComments, out result);
                showResult(result, tabPanel.SelectedTab.Text.ToLower(), true);
                Youtube_groupExtract.Visible = false;
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void Youtube_btCredentials_Click(object sender, EventArgs e)
        {
            YoutubeCredentials form = new YoutubeCredentials();
            form.ShowDialog(this);
        }
        /// <summary>
        /// Both the key and the application name must be non-empty for the button to turn green.
        /// </summary>
        public void LoadCredentialsYoutube(string apiKey, string appName)
        {
            if (apiKey == "" || appName == "")
                changeColorButton("Youtube_btCredentials", "red");
            else
                changeColorButton("Youtube_btCredentials", "green");
            credentialsYoutube = new RENRENIA.corpus.compilation.API.YouTube.Credentials(apiKey, appName);
        }
        #endregion
        /// <summary>
        /// Looks the button up by name through all nested controls. The cast to `Button` matches
        /// the three credentials buttons, which are plain WinForms buttons. Colours other than
        /// "green" and "red" leave the button unchanged.
        /// </summary>
        private void changeColorButton(string buttonName, string color)
        {
            // A name that matches no control, or a control that is not a `Button`, gives null
            // here, and the next assignment would throw.
            Button bt = this.Controls.Find(buttonName, true).FirstOrDefault() as Button;
            if (color == "green")
                bt.BackColor = Color.Green;
            else  if (color == "red")
                bt.BackColor = Color.Red;
        }
        /// <summary>
        /// Called with the lowercase tab caption, so the Reddit tab writes "api_reddit.csv" in
        /// `Program.projectFolder`. The folder path is concatenated directly, so it must end with a
        /// separator.
        /// </summary>
        private void save(string input, string name)
        {
            string newFile = Program.projectFolder + @"api_" + name + ".csv";
            RENRENIA.Editor.Save(input, newFile);
        }
        /// <summary>
        /// Shared display step for every source. It counts non-empty lines, diverts large output to
        /// disk, sets the item label and then reveals the result panel.
        /// </summary>
        private void showResult(string result, string name, bool readOnly)
        {
            // Blank lines are not counted, so "a\n\nb" counts as 2.
            int lengthResult = result.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Length;
            // More than 10,000 lines are saved through `save` instead of being shown. The
            // placeholder text is then locked read-only so it cannot be edited or extracted from.
            if (lengthResult>10000)
            {
                save(result, name);
                result = "[As the result was longer than 10,000 lines, it has been saved in the project folder]";
                readOnly = true;
            }
            // One line is subtracted for the header row, so 101 lines show "100 items". An empty
            // result shows "0 items" and is made read-only.
            if (lengthResult==0)
            {
                lbNumItems.Text = "0 items";
                readOnly = true;
            }
            else
                lbNumItems.Text = (lengthResult - 1).ToString() + " items";
            txtResult.Text = result;
            // The read-only state follows the caller's request except in the two overridden cases
            // above.
            txtResult.ReadOnly = readOnly;
            panelResult.Visible = true;
        }
        #endregion
    }
}
