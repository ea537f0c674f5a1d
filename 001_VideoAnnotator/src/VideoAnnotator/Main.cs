/*
 * Lets a user open a folder of videos, pick one, read its captions and mark stretches of it,
 * keeping every video's marks in annotated_videos.json in that folder. loadCollection reads that
 * JSON and lists the video files. Choosing a video fills the two marker grids from its saved
 * annotations, then loads its captions CSV and a SubtitleWordTimeMapper from the datasets folder.
 * Selecting text in a caption asks the mapper for start and end times, which the user adds as a
 * visual or linguistic marker. The grids are the working copy: saveCollection rebuilds the chosen
 * video's annotation list from their rows and rewrites the whole JSON, and export writes both
 * grids to one markers CSV.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using RENRENIA.data;

namespace VideoAnnotator
{
    /// <summary>
    /// The main window: a video collection (a folder of videos, their datasets\ folder with the captions, words and
    /// mappings of each video, and annotated_videos.json), the captions of the chosen video, time codes of a caption
    /// selection, and the visual and linguistic markers (annotations) of the video.
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// Compared against the lower-cased extension in loadCollection, so "clip.MP4" is listed as
        /// well as "clip.mp4".
        /// </summary>
        private static readonly string[] videoExtensions = { ".mp4", ".avi", ".mkv", ".mov", ".webm", ".wmv", ".mpg", ".mpeg", ".m4v" };

        /// <summary>
        /// Set by loadCollection; every datasets and JSON path is built from it, so nothing works
        /// before a collection is opened.
        /// </summary>
        private string collectionPath;
        /// <summary>
        /// After loadCollection, Videos is never null, because a JSON without it gets an empty
        /// list.
        /// </summary>
        private VideoCollection collection;
        /// <summary>
        /// The bare file name as shown in lstVideos, not a full path; it is null until a video is
        /// picked and again after a collection is loaded.
        /// </summary>
        private string currentVideo;
        /// <summary>
        /// Built per video from its words and mappings CSVs; it is null when no video is chosen or
        /// loading one failed, and btTimecode refuses to run then.
        /// </summary>
        private SubtitleWordTimeMapper mapper;
        /// <summary>
        /// Stays -1 until a caption row is selected; btTimecode treats a negative value as "no
        /// caption chosen".
        /// </summary>
        private int currentCaptionID = -1;

        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called by the subtitle editor when it closes, with the captions it has written back.
        /// </summary>
        public void LoadGridFromSubtitleEditor(DataTable captions)
        {
            dgvCaptions.DataSource = captions;
            // The mapper is rebuilt from the video's files on disk, in the same way as when a
            // video is chosen, so time codes are read from the files as they stand after the
            // editor closes.
            getVideoFiles(currentVideo, out string wordsFile, out string mappingsFile);
            mapper = new SubtitleWordTimeMapper(wordsFile, mappingsFile);
            lbStatus.Text = "Subtitles updated.";
        }

        //
        // Events
        //
        private void btOpenCollection_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    dlg.Description = "Folder of the video collection";
                    // The dialog starts in the project folder only when that folder exists;
                    // otherwise it opens at its default location.
                    if (Directory.Exists(Program.projectFolder))
                        dlg.SelectedPath = Program.projectFolder;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        loadCollection(dlg.SelectedPath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lstVideos_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lstVideos.SelectedItem == null)
                    return;
                // The list holds file names added by loadCollection, so this is also the key used
                // to find the video's entry in the collection.
                currentVideo = lstVideos.SelectedItem.ToString();

                // markers of the video (first, so that a video whose captions can't be read never keeps the last one's)
                dgvVisualMarkers.Rows.Clear();
                dgvLinguisticMarkers.Rows.Clear();
                // Matching ignores case, the same rule saveCollection uses, so a saved entry is
                // found again. A video never saved gives null, and the loop then runs over an
                // empty list.
                VideoItem item = collection.Videos.FirstOrDefault(v => string.Equals(v.Video, currentVideo, StringComparison.OrdinalIgnoreCase));
                foreach (VideoAnnotation annotation in item?.Annotations ?? new List<VideoAnnotation>())
                {
                    // saveCollection stores visual rows with Text null, so an empty Text is what
                    // sends an annotation back to the visual grid. Linguistic rows always have
                    // text, because btAddAnnotation requires it.
                    if (string.IsNullOrEmpty(annotation.Text))
                        dgvVisualMarkers.Rows.Add(annotation.Start, annotation.End, annotation.Label, annotation.Comment);
                    else
                        dgvLinguisticMarkers.Rows.Add(annotation.Start, annotation.End, annotation.Label, annotation.Text, annotation.Comment);
                }

                // For example, "talk.mp4" reads datasets\talk_captions.csv under the collection
                // folder.
                string captionsFile = Path.Combine(collectionPath, "datasets", Path.GetFileNameWithoutExtension(currentVideo) + "_captions.csv");
                Files.ReadDataTable(captionsFile, out DataTable captions);
                dgvCaptions.DataSource = captions;
                getVideoFiles(currentVideo, out string wordsFile, out string mappingsFile);
                mapper = new SubtitleWordTimeMapper(wordsFile, mappingsFile);
                lbStatus.Text = currentVideo;
            }
            catch (Exception ex)
            {
                // Clearing the mapper stops btTimecode from using the previous video's word times;
                // the marker grids may already show the new video.
                mapper = null;
                MessageBox.Show("Error: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btEditSubtitles_Click(object sender, EventArgs e)
        {
            if (currentVideo == null)
            {
                MessageBox.Show("Error: First, choose a video.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // the editor gives its captions back through LoadGridFromSubtitleEditor when it closes
            using (SubtitleEditor editor = new SubtitleEditor(collectionPath, currentVideo))
                editor.ShowDialog(this);
        }

        private void dgvCaptions_SelectionChanged(object sender, EventArgs e)
        {
            // Nothing to show when there is no current row or the row has no bound data.
            if (dgvCaptions.CurrentRow == null || dgvCaptions.CurrentRow.DataBoundItem == null)
                return;
            DataRowView row = (DataRowView)dgvCaptions.CurrentRow.DataBoundItem;
            // The captions table must have "ID" and "caption" columns; ID is the key the mapper
            // uses to find the caption's word times.
            currentCaptionID = Convert.ToInt32(row["ID"]);
            txtCaption.Text = row["caption"].ToString();
        }

        private void btTimecode_Click(object sender, EventArgs e)
        {
            try
            {
                if (mapper == null || currentCaptionID < 0)
                    throw new ArgumentException("First, choose a video and a caption.");

                // The selection is passed as a character range [start, end). For example,
                // selecting "cat" in "the cat sat" passes 4 and 7.
                mapper.GetSelectedTimecode(currentCaptionID, txtCaption.Text, txtCaption.SelectionStart,
                    txtCaption.SelectionStart + txtCaption.SelectionLength, out string start, out string end);
                txtStart.Text = start;
                txtEnd.Text = end;
                txtText.Text = txtCaption.SelectedText.Trim();
                // Switching to linguistic makes the next Add store the selected text with these
                // times.
                rbLinguistic.Checked = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btAddAnnotation_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentVideo == null)
                    throw new ArgumentException("First, choose a video.");
                // A comma is read as a decimal point, so "00:01:02,500" parses as 00:01:02.500. An
                // end equal to the start is accepted. The grid keeps the text exactly as typed,
                // comma included.
                if (!TimeSpan.TryParse(txtStart.Text.Replace(',', '.'), out TimeSpan start) || !TimeSpan.TryParse(txtEnd.Text.Replace(',', '.'), out TimeSpan end) || end < start)
                    throw new ArgumentException("Wrong start or end time (hh:mm:ss.fff).");
                if (txtLabel.Text.Trim() == "")
                    throw new ArgumentException("Write a label.");

                if (rbLinguistic.Checked)
                {
                    if (txtText.Text.Trim() == "")
                        throw new ArgumentException("A linguistic marker needs the text of the caption selection.");
                    dgvLinguisticMarkers.Rows.Add(txtStart.Text, txtEnd.Text, txtLabel.Text.Trim(), txtText.Text.Trim(), txtComment.Text.Trim());
                }
                else
                    dgvVisualMarkers.Rows.Add(txtStart.Text, txtEnd.Text, txtLabel.Text.Trim(), txtComment.Text.Trim());

                // Every add rewrites the whole JSON at once, so a new marker is on disk without
                // pressing Save.
                saveCollection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btSaveAnnotations_Click(object sender, EventArgs e)
        {
            try
            {
                saveCollection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentVideo == null)
                    throw new ArgumentException("First, choose a video.");

                DataTable markers = Common.MergeDataTablesFromGridViews(Common.GetDataTableFromGrid(dgvVisualMarkers), Common.GetDataTableFromGrid(dgvLinguisticMarkers));
                string markersFile = Path.Combine(collectionPath, "datasets", Path.GetFileNameWithoutExtension(currentVideo) + "_markers.csv");
                // The merged table is written as <video>_markers.csv beside the captions, with
                // trailing line breaks trimmed.
                RENRENIA.Editor.Overwrite(Common.SaveDataTableAsCSV(markers).TrimEnd('\r', '\n'), markersFile);
                lbStatus.Text = "Markers exported to " + markersFile;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //
        // Collection
        //
        private void loadCollection(string folder)
        {
            collectionPath = folder;
            string jsonFile = Path.Combine(folder, "annotated_videos.json");
            // A folder without the JSON starts from an empty collection; nothing is written until
            // the first save.
            collection = File.Exists(jsonFile) ? JsonConvert.DeserializeObject<VideoCollection>(File.ReadAllText(jsonFile)) : new VideoCollection();
            if (collection.Videos == null)
                collection.Videos = new List<VideoItem>();

            lstVideos.Items.Clear();
            // Only files directly in the folder are listed, sorted by path, and only when their
            // extension is in videoExtensions.
            foreach (string file in Directory.GetFiles(folder).Where(f => videoExtensions.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f))
                lstVideos.Items.Add(Path.GetFileName(file));

            // Resetting the video, the mapper and the grids keeps anything from the previous
            // collection's video from being shown or saved into this one.
            currentVideo = null;
            mapper = null;
            dgvCaptions.DataSource = null;
            dgvVisualMarkers.Rows.Clear();
            dgvLinguisticMarkers.Rows.Clear();
            lbCollection.Text = folder;
            lbStatus.Text = $"{lstVideos.Items.Count} videos";
        }

        // the annotations of the current video are the rows of both marker grids
        private void saveCollection()
        {
            VideoItem item = collection.Videos.FirstOrDefault(v => string.Equals(v.Video, currentVideo, StringComparison.OrdinalIgnoreCase));
            if (item == null)
            {
                item = new VideoItem { Video = currentVideo };
                collection.Videos.Add(item);
            }
            // The list is replaced, not merged, so rows deleted from a grid are gone after the
            // save. Visual rows are stored first, then linguistic ones.
            item.Annotations = new List<VideoAnnotation>();
            // The grid's empty row for new entries is skipped so it never becomes an annotation.
            foreach (DataGridViewRow row in dgvVisualMarkers.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow))
                item.Annotations.Add(new VideoAnnotation { Start = row.Cells["Start"].Value?.ToString(), End = row.Cells["End"].Value?.ToString(), Label = row.Cells["Label"].Value?.ToString(), Text = null, Comment = row.Cells["Comment"].Value?.ToString() });
            foreach (DataGridViewRow row in dgvLinguisticMarkers.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow))
                item.Annotations.Add(new VideoAnnotation { Start = row.Cells["Start"].Value?.ToString(), End = row.Cells["End"].Value?.ToString(), Label = row.Cells["Label"].Value?.ToString(), Text = row.Cells["Text"].Value?.ToString(), Comment = row.Cells["Comment"].Value?.ToString() });

            // The whole collection, every video included, is serialized again and overwrites the
            // file.
            File.WriteAllText(Path.Combine(collectionPath, "annotated_videos.json"), JsonConvert.SerializeObject(collection, Formatting.Indented));
            lbStatus.Text = $"{item.Annotations.Count} annotations saved.";
        }

        private void getVideoFiles(string video, out string wordsFile, out string mappingsFile)
        {
            // Both names come from the video's name without its extension; for "talk.mp4" they are
            // talk_words.csv and talk_mappings.csv.
            string baseName = Path.GetFileNameWithoutExtension(video);
            wordsFile = Path.Combine(collectionPath, "datasets", baseName + "_words.csv");
            mappingsFile = Path.Combine(collectionPath, "datasets", baseName + "_mappings.csv");
        }
    }
}
