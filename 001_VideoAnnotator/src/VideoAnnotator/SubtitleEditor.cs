using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RENRENIA;
using RENRENIA.data;
using System.Data;
using System.IO;
using Newtonsoft.Json.Linq;

namespace VideoAnnotator
{
    public partial class SubtitleEditor : Form
    {
        // Paths
        private string captionsFile;
        private string wordsFile;
        private string mappingsFile;
        private string srtFile;

        private int maxWordsInAnyCaption;

        // List of annotation intervals to be checked against
        private List<AnnotationInterval> currentVideoAnnotationsFromJson;

        // Data tables
        private DataTable dtCaptions;
        private DataTable dtWords;
        private DataTable dtMappings;

        /// <summary>
        /// Holds one annotated span from the JSON file. The overlap test treats touching ends as no
        /// overlap: a word 1.0–1.5 s and a span 1.5–3.0 s do not clash.
        /// </summary>
        class AnnotationInterval
        {
            public TimeSpan Start { get; set; }
            public TimeSpan End { get; set; }
        }
        /// <summary>
        /// All paths derive from the title. Collection "videos" with title "a/clip.mp4" gives
        /// "videos/a/datasets/clip_captions.csv" (and _words, _mappings) and "videos/a/clip.srt".
        /// The JSON file sits in the collection folder, not the video folder.
        /// </summary>
        public SubtitleEditor(string videoCollectionPath, string videoTitle)
        {
            InitializeComponent();

            // Any failure here is only reported; the form is still constructed with whatever was
            // loaded before the failure.
            try
            {
                // generate full path
                string inputFullFilePath = Path.Combine(
                    videoCollectionPath, videoTitle);
                string videoFolderPath = Path.GetDirectoryName(inputFullFilePath);
                string videoBaseName = Path.GetFileNameWithoutExtension(inputFullFilePath);

                string datasetsFolderPath = Path.Combine(videoFolderPath, "datasets");

                this.captionsFile = Path.Combine(datasetsFolderPath, videoBaseName + "_captions.csv");
                this.wordsFile = Path.Combine(datasetsFolderPath, videoBaseName + "_words.csv");
                this.mappingsFile = Path.Combine(datasetsFolderPath, videoBaseName + "_mappings.csv");
                this.srtFile = Path.ChangeExtension(inputFullFilePath, ".srt");

                // Path to JSON (in parent folder)
                string jsonPath = Path.Combine(videoCollectionPath, "annotated_videos.json");

                // Read files
                RENRENIA.data.Files.ReadDataTable(captionsFile, out this.dtCaptions);
                RENRENIA.data.Files.ReadDataTable(wordsFile, out this.dtWords);
                RENRENIA.data.Files.ReadDataTable(mappingsFile, out this.dtMappings);

                // Populate grid view
                populateGridView(this.dtCaptions, this.dtMappings);
                // Every grid row then corresponds to one caption; the close handler reads an ID
                // from every row.
                dgvSubtitles.AllowUserToAddRows = false;

                // Load the intervals for the current video being edited
                LoadVideoAnnotationsFromJson(jsonPath, videoTitle);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This is an event handler that handles the closing of the form and saves the changes made to the data.
        /// </summary>
        /// <param name="sender"> The object that sent the event. </param>
        /// <param name="e">The event arguments associated with the form closing event. </param>
        private void SubtitleEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // We need to check if the dataTable has a primary key to prevent errors
                if (this.dtCaptions.PrimaryKey.Length == 0)
                {
                    this.dtCaptions.PrimaryKey = new[] { this.dtCaptions.Columns["ID"] };
                }

                List<string> tempWords = new List<string>();

                foreach (DataGridViewRow row in dgvSubtitles.Rows)
                {
                    int captionID = Convert.ToInt32(row.Cells["ID"].Value);

                    tempWords.Clear();

                    // Start at column index 3; columns 0..2 are ID, Start, End
                    for (int col = 3; col < dgvSubtitles.Columns.Count; col++)
                    {
                        string cellValue = row.Cells[col].Value as string;
                        // Empty cells are padding for shorter captions. Skipping them means cells
                        // "When", "you", "", "" join to "When you" with no trailing spaces.
                        if (!string.IsNullOrEmpty(cellValue))
                        {
                            tempWords.Add(cellValue);
                        }
                    }

                    // Join with a space
                    string captionWords = string.Join(" ", tempWords);

                    // find the corresponding caption row in dtCaptions
                    DataRow drCaption = this.dtCaptions.Rows.Find(captionID);
                    if (drCaption != null)
                    {
                        // defensively update, although not strictly necessary
                        if (drCaption["caption"].ToString() != captionWords)
                        {
                            drCaption["caption"] = captionWords;
                        }
                    }
                }

                string strCaptions;
                Datatable.ConvertToString(this.dtCaptions, out strCaptions);
                Editor.Overwrite(strCaptions, captionsFile);

                // Update the srt file accordingly
                Multimedia.ConvertCaptionsToSRT(this.captionsFile, this.srtFile); // write SRT file

                // Update mappings (now with the correct wordID)
                // New dictionary to store updated captions by (captionID, position)
                Dictionary<(int captionID, int position), string> changedCaptions = new Dictionary<(int captionID, int position), string>();

                // Build the selection: words map to the captions
                foreach (DataGridViewRow row in dgvSubtitles.Rows)
                {
                    int position = 1;
                    int captionID = Convert.ToInt16(row.Cells["ID"].Value);

                    for (int col = 3; col < dgvSubtitles.Columns.Count; col++)
                    {
                        string wordValue = row.Cells[col].Value as string;
                        if (!string.IsNullOrEmpty(wordValue))
                        {
                            changedCaptions[(captionID, position)] = wordValue;
                        }
                        else
                        {
                            // Validation forbids clearing a filled cell, so empty values here only
                            // land on positions that have no mapping row.
                            changedCaptions[(captionID, position)] = string.Empty;
                        }
                        position++;
                    }
                }

                // Overwrite the mappingsTable's rows with changedCaptions
                // Dictionary to update the words file
                Dictionary<int, string> changedWords = new Dictionary<int, string>();

                // Group mappingsTable by captionID
                var groupedMappingsAsEnumerable = dtMappings.AsEnumerable().GroupBy(r => Convert.ToInt32(r["captionID"]));

                // For each group, enumerate in the order of "location"
                foreach (var group in groupedMappingsAsEnumerable)
                {
                    int captionID = group.Key; // the caption ID
                    // Positions start at 1 to match the keys built above. Ordering by wordID
                    // reproduces the column order used in populateGridView.
                    int position = 1; // row counter WITHIN that caption ID

                    // Now enumerate each row in this caption's group
                    foreach (var dataRow in group.OrderBy(r => Convert.ToInt32(r["wordID"])))
                    {
                        // Tuple format for the dictionary updated by the user
                        var newCaption = changedCaptions[(captionID, position)];

                        // Check if the word changed
                        if (dataRow["word"].ToString() != newCaption)
                        {
                            dataRow["word"] = newCaption;
                        }

                        // Words file
                        changedWords[Convert.ToInt32(dataRow["wordID"])] = newCaption;

                        position++;
                    }
                }

                string strMappings;
                Datatable.ConvertToString(this.dtMappings, out strMappings);
                Editor.Overwrite(strMappings, mappingsFile);

                // Update words
                foreach (DataRow row in this.dtWords.Rows)
                {
                    int wordID = Convert.ToInt32(row["ID"]);
                    // Every row in the words table must be referenced by some mapping, or this
                    // lookup throws after captions and mappings were already saved.
                    string changedWord = changedWords[wordID];

                    // Check if the word changed
                    if (row["word"].ToString() != changedWord)
                    {
                        row["word"] = changedWord;
                    }
                }

                string strWords;
                Datatable.ConvertToString(this.dtWords, out strWords);
                Editor.Overwrite(strWords, wordsFile);

                // Update the main grid view
                Main mainHandle = (Main)this.Owner;
                mainHandle.LoadGridFromSubtitleEditor(this.dtCaptions);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Depends on the columns populateGridView created in the constructor. If that failed, the
        /// column lookups return null and the error is reported.
        /// </summary>
        private void SubtitleEditor_Load(object sender, EventArgs e)
        {
            try
            {
                setColumnPropertiesGridView();
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The label shows the whole caption only when exactly one row is selected.
        /// </summary>
        private void dgvSubtitles_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Hide it if spanning multiple, none, ...
                if (dgvSubtitles.SelectedRows.Count != 1)
                {
                    lblTooltip.Visible = false;
                    return;
                }

                DataGridViewRow row = dgvSubtitles.SelectedRows[0];

                // Vector to hold the whole caption
                List<string> senLst = new List<string>();

                // Start at index 3; columns 0..2 are ID, Start, End
                for (int i = 3; i < row.Cells.Count; i++)
                {
                    string wordValue = row.Cells[i].Value as string;
                    if (!string.IsNullOrEmpty(wordValue))
                    {
                        senLst.Add(wordValue);
                    }
                }

                // Join with spaces
                string joinedText = string.Join(" ", senLst);

                if (!string.IsNullOrEmpty(joinedText))
                {
                    lblTooltip.Text = joinedText;
                    lblTooltip.Visible = true;
                }
                else
                {
                    lblTooltip.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handle a cell value change and:
        /// 1) Reject non-empty => empty
        /// 2) Reject empties => non-empty
        /// 3) Reject changes to words that overlap an annotated interval from the JSON file.
        /// </summary>
        private void dgvSubtitles_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // The committed cell value is compared with the pending edit in FormattedValue.
                string oldValue = dgvSubtitles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
                string newValue = e.FormattedValue as string;

                // If the values are the *same* by ordinal compare, we’re done;
                // no need to check for empties or do other logic.
                if (String.Equals(oldValue, newValue, StringComparison.Ordinal))
                {
                    return;
                }

                // Now we know the values are not exactly the same (ordinal).
                // Check the old blank rule
                if (!string.IsNullOrEmpty(oldValue) && string.IsNullOrWhiteSpace(newValue))
                {
                    throw new ArgumentException(
                        "Removing a word is not allowed. A value must be provided here.");
                }
                // Check for the new filled in word
                if (string.IsNullOrEmpty(oldValue) && !string.IsNullOrWhiteSpace(newValue))
                {
                    throw new InvalidOperationException(
                        "Adding new words into empty cells is not allowed.");
                }

                // Check JSON annotation intervals if there’s an old value
                if (!string.IsNullOrEmpty(oldValue) && currentVideoAnnotationsFromJson.Count > 0)
                {
                    // Identify which caption row we’re editing
                    int captionID = Convert.ToInt32(dgvSubtitles.Rows[e.RowIndex].Cells["ID"].Value);

                    // Because columns [0..2] are ID, Start, End, to map the e.ColumnIndex (3 and beyond) to word index:
                    int wordPosition = e.ColumnIndex - 3;

                    // Find all mapping rows for this caption
                    var allMappingsForCaption = dtMappings.AsEnumerable()
                                                   .Where(r => Convert.ToInt32(r["captionID"]) == captionID)
                                                   .OrderBy(r => Convert.ToInt32(r["wordID"])) // same order as the grid columns
                                                   .ToArray();

                    // Mapping rows are indexed from 0..(count-1).
                    if (wordPosition < allMappingsForCaption.Length)
                    {
                        // The actual word ID for that position
                        int wordID = Convert.ToInt32(allMappingsForCaption[wordPosition]["wordID"]);

                        // Now look up that wordID in dtWords to get the start/end time
                        var potentialWordRows = dtWords.AsEnumerable()
                                                  .Where(r => Convert.ToInt32(r["ID"]) == wordID)
                                                  .ToArray();
                        if (potentialWordRows.Length > 0)
                        {
                            // There should be exactly one row for this wordID in dtWords
                            TimeSpan wordStart = TimeSpan.Parse(potentialWordRows[0]["start"].ToString().Replace(',', '.'));
                            TimeSpan wordEnd = TimeSpan.Parse(potentialWordRows[0]["end"].ToString().Replace(',', '.'));

                            // Check each annotation interval from JSON
                            foreach (var interval in currentVideoAnnotationsFromJson)
                            {
                                // Overlap condition
                                if (wordStart < interval.End && wordEnd > interval.Start)
                                {
                                    throw new InvalidOperationException(
                                        $"The word '{oldValue}' has been found annotated in the JSON file " +
                                        $"({interval.Start:hh\\:mm\\:ss\\.fff} - {interval.End:hh\\:mm\\:ss\\.fff}) and cannot be modified.");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Cancel the cell edit and restore the old value
                dgvSubtitles.CancelEdit();
                // Setting Cancel keeps focus in the cell, so the user cannot leave it holding a
                // rejected value.
                e.Cancel = true;

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Error: " + ex.Message, "ERROR",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Load from the JSON only the intervals pertaining the current video sub-title.
        /// </summary>
        /// <param name="jsonFilePath"></param>
        /// <param name="currentVideoName"></param>
        private void LoadVideoAnnotationsFromJson(string jsonFilePath, string currentVideoName)
        {
            currentVideoAnnotationsFromJson = new List<AnnotationInterval>();

            if (!File.Exists(jsonFilePath))
                return;

            // Parse the entire JSON into a JObject
            var jsonContent = File.ReadAllText(jsonFilePath);
            JObject root = JObject.Parse(jsonContent);

            // 'Videos' is an array
            var videos = (JArray)root["Videos"];
            if (videos == null) return;

            // Loop through all videos
            foreach (JObject videoObj in videos)
            {
                string videoName = (string)videoObj["Video"];

                // If it matches the currentVideoName, gather its annotations
                if (string.Equals(videoName, currentVideoName, StringComparison.OrdinalIgnoreCase))
                {
                    var annotationsArray = (JArray)videoObj["Annotations"];
                    // A matching entry without annotations ends the search with an empty list;
                    // later entries with the same name are never read.
                    if (annotationsArray == null) break;

                    foreach (JObject annObj in annotationsArray)
                    {
                        // "Start": "HH:mm:ss"
                        string startStr = ((string)annObj["Start"]).Replace(',', '.');
                        string endStr = ((string)annObj["End"]).Replace(',', '.');

                        TimeSpan startTime = TimeSpan.Parse(startStr);
                        TimeSpan endTime = TimeSpan.Parse(endStr);

                        currentVideoAnnotationsFromJson.Add(new AnnotationInterval
                        {
                            Start = startTime,
                            End = endTime
                        });
                    }

                    // Once we’ve found the right video, no need to parse more
                    break;
                }
            }
        }

        /// <summary>
        /// Clears existing rows/columns, sets up columns, and adds rows from DataTables.
        /// This method does all fills manually, so the DataGridView doesn’t rely on DataBinding.
        /// </summary>
        private void populateGridView(DataTable tableCaptions, DataTable tableMappings)
        {
            // Remove any binding
            dgvSubtitles.DataSource = null;

            // Clear out existing rows and columns
            dgvSubtitles.AutoGenerateColumns = false;
            dgvSubtitles.Columns.Clear();
            dgvSubtitles.Rows.Clear();

            // Add columns: ID, Start, End
            dgvSubtitles.Columns.Add("ID", "ID");
            dgvSubtitles.Columns.Add("Start", "Start");
            dgvSubtitles.Columns.Add("End", "End");

            // Determine the maximum number of words in any caption
            maxWordsInAnyCaption = 0;
            foreach (DataRow cap in tableCaptions.Rows)
            {
                string ID = cap["ID"].ToString();
                // Single quotes are doubled so an ID containing one cannot break the filter. ID 12
                // gives "captionID = '12'".
                int mappingCount = tableMappings.Select("captionID = '" + ID.Replace("'", "''") + "'").Length;
                if (mappingCount > maxWordsInAnyCaption)
                    maxWordsInAnyCaption = mappingCount;
            }

            // Add columns for the words (W1, W2, etc.)
            for (int i = 1; i <= maxWordsInAnyCaption; i++)
            {
                dgvSubtitles.Columns.Add($"W{i}", $"W{i}");
            }

            // Manually fill each row
            foreach (DataRow capRow in tableCaptions.Rows)
            {
                string ID = capRow["ID"].ToString();
                string Start = capRow["Start"].ToString();
                string End = capRow["End"].ToString();

                // Collect all words from mappingsTable with matching captionID
                List<object> cellValues = new List<object> { ID, Start , End };

                // Sorting by wordID fixes the word column order; the save and validation code rely
                // on the same ordering.
                foreach (DataRow mapRow in tableMappings.AsEnumerable()
                                                       .Where(r => r["captionID"].ToString() == ID)
                                                       .OrderBy(r => Convert.ToInt32(r["wordID"])))
                {
                    cellValues.Add(mapRow["word"].ToString());
                }

                // Pad out with blank strings so that the total row size
                // is (3 + maxWordsInAnyCaption) columns
                while (cellValues.Count < 3 + maxWordsInAnyCaption)
                {
                    cellValues.Add(string.Empty);
                }

                // Add the row to the DataGridView in one go
                dgvSubtitles.Rows.Add(cellValues.ToArray());
            }
        }

        /// <summary>
        /// Configure columns in a dynamic manner to appear in the DataGridView.
        /// </summary>
        private void setColumnPropertiesGridView()
        {
            // The shares add up to 100% of the client width. At 1300 px with 8 words: ID 65, Start
            // 130, End 130, each word (int)(975 / 8) = 121. Truncation can leave a few pixels
            // unused.
            int clientWidth = dgvSubtitles.ClientSize.Width;

            // ID: 5%
            dgvSubtitles.Columns["ID"].Width = (int)(clientWidth * 0.05);
            dgvSubtitles.Columns["ID"].ReadOnly = true;

            // Start: 10%
            dgvSubtitles.Columns["Start"].Width = (int)(clientWidth * 0.10);
            dgvSubtitles.Columns["Start"].ReadOnly = true;  // Start is not editable

            // End: 10%
            dgvSubtitles.Columns["End"].Width = (int)(clientWidth * 0.10);
            dgvSubtitles.Columns["End"].ReadOnly = true;  // End is not editable

            // Dynamically set W1..WN widths
            if (maxWordsInAnyCaption > 0)
            {
                // The remaining 75% is divided among the words
                int wordColumnWidth = (int)(clientWidth * 0.75 / maxWordsInAnyCaption);
                for (int i = 1; i <= maxWordsInAnyCaption; i++)
                {
                    dgvSubtitles.Columns[$"W{i}"].Width = wordColumnWidth;
                    dgvSubtitles.Columns[$"W{i}"].ReadOnly = false;
                }
            }
        }
    }
}
