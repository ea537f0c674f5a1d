namespace VideoAnnotator
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.btOpenCollection = new System.Windows.Forms.Button();
            this.lbCollection = new System.Windows.Forms.Label();
            this.lstVideos = new System.Windows.Forms.ListBox();
            this.btEditSubtitles = new System.Windows.Forms.Button();
            this.dgvCaptions = new System.Windows.Forms.DataGridView();
            this.txtCaption = new System.Windows.Forms.TextBox();
            this.btTimecode = new System.Windows.Forms.Button();
            this.lbStart = new System.Windows.Forms.Label();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.lbEnd = new System.Windows.Forms.Label();
            this.txtEnd = new System.Windows.Forms.TextBox();
            this.rbVisual = new System.Windows.Forms.RadioButton();
            this.rbLinguistic = new System.Windows.Forms.RadioButton();
            this.lbText = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.lbLabel = new System.Windows.Forms.Label();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.lbComment = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.btAddAnnotation = new System.Windows.Forms.Button();
            this.btSaveAnnotations = new System.Windows.Forms.Button();
            this.btExport = new System.Windows.Forms.Button();
            this.lbVisual = new System.Windows.Forms.Label();
            this.dgvVisualMarkers = new System.Windows.Forms.DataGridView();
            this.lbLinguistic = new System.Windows.Forms.Label();
            this.dgvLinguisticMarkers = new System.Windows.Forms.DataGridView();
            this.lbStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCaptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVisualMarkers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLinguisticMarkers)).BeginInit();
            this.SuspendLayout();
            //
            // btOpenCollection
            //
            this.btOpenCollection.Name = "btOpenCollection";
            this.btOpenCollection.Location = new System.Drawing.Point(12, 12);
            this.btOpenCollection.Size = new System.Drawing.Size(150, 26);
            this.btOpenCollection.Text = "Open collection...";
            this.btOpenCollection.Click += new System.EventHandler(this.btOpenCollection_Click);
            //
            // lbCollection
            //
            this.lbCollection.Name = "lbCollection";
            this.lbCollection.AutoSize = true;
            this.lbCollection.Location = new System.Drawing.Point(170, 18);
            this.lbCollection.Text = "(no collection)";
            //
            // lstVideos
            //
            this.lstVideos.Name = "lstVideos";
            this.lstVideos.Location = new System.Drawing.Point(12, 46);
            this.lstVideos.Size = new System.Drawing.Size(250, 290);
            this.lstVideos.SelectedIndexChanged += new System.EventHandler(this.lstVideos_SelectedIndexChanged);
            //
            // btEditSubtitles
            //
            this.btEditSubtitles.Name = "btEditSubtitles";
            this.btEditSubtitles.Location = new System.Drawing.Point(12, 344);
            this.btEditSubtitles.Size = new System.Drawing.Size(250, 26);
            this.btEditSubtitles.Text = "Edit subtitles...";
            this.btEditSubtitles.Click += new System.EventHandler(this.btEditSubtitles_Click);
            //
            // dgvCaptions
            //
            this.dgvCaptions.Name = "dgvCaptions";
            this.dgvCaptions.AllowUserToAddRows = false;
            this.dgvCaptions.AllowUserToDeleteRows = false;
            this.dgvCaptions.ReadOnly = true;
            this.dgvCaptions.MultiSelect = false;
            this.dgvCaptions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCaptions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCaptions.Location = new System.Drawing.Point(272, 46);
            this.dgvCaptions.Size = new System.Drawing.Size(700, 250);
            this.dgvCaptions.SelectionChanged += new System.EventHandler(this.dgvCaptions_SelectionChanged);
            //
            // txtCaption
            //
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Location = new System.Drawing.Point(272, 304);
            this.txtCaption.Multiline = true;
            this.txtCaption.ReadOnly = true;
            this.txtCaption.HideSelection = false;
            this.txtCaption.Size = new System.Drawing.Size(560, 40);
            //
            // btTimecode
            //
            this.btTimecode.Name = "btTimecode";
            this.btTimecode.Location = new System.Drawing.Point(842, 304);
            this.btTimecode.Size = new System.Drawing.Size(130, 40);
            this.btTimecode.Text = "Time codes of the selection";
            this.btTimecode.Click += new System.EventHandler(this.btTimecode_Click);
            //
            // lbStart
            //
            this.lbStart.Name = "lbStart";
            this.lbStart.AutoSize = true;
            this.lbStart.Location = new System.Drawing.Point(272, 356);
            this.lbStart.Text = "Start:";
            //
            // txtStart
            //
            this.txtStart.Name = "txtStart";
            this.txtStart.Location = new System.Drawing.Point(310, 352);
            this.txtStart.Size = new System.Drawing.Size(90, 20);
            //
            // lbEnd
            //
            this.lbEnd.Name = "lbEnd";
            this.lbEnd.AutoSize = true;
            this.lbEnd.Location = new System.Drawing.Point(410, 356);
            this.lbEnd.Text = "End:";
            //
            // txtEnd
            //
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Location = new System.Drawing.Point(442, 352);
            this.txtEnd.Size = new System.Drawing.Size(90, 20);
            //
            // rbVisual
            //
            this.rbVisual.Name = "rbVisual";
            this.rbVisual.Checked = true;
            this.rbVisual.Location = new System.Drawing.Point(545, 352);
            this.rbVisual.Size = new System.Drawing.Size(70, 20);
            this.rbVisual.Text = "Visual";
            //
            // rbLinguistic
            //
            this.rbLinguistic.Name = "rbLinguistic";
            this.rbLinguistic.Location = new System.Drawing.Point(615, 352);
            this.rbLinguistic.Size = new System.Drawing.Size(90, 20);
            this.rbLinguistic.Text = "Linguistic";
            //
            // lbText
            //
            this.lbText.Name = "lbText";
            this.lbText.AutoSize = true;
            this.lbText.Location = new System.Drawing.Point(272, 384);
            this.lbText.Text = "Text:";
            //
            // txtText
            //
            this.txtText.Name = "txtText";
            this.txtText.Location = new System.Drawing.Point(310, 380);
            this.txtText.ReadOnly = true;
            this.txtText.Size = new System.Drawing.Size(395, 20);
            //
            // lbLabel
            //
            this.lbLabel.Name = "lbLabel";
            this.lbLabel.AutoSize = true;
            this.lbLabel.Location = new System.Drawing.Point(272, 412);
            this.lbLabel.Text = "Label:";
            //
            // txtLabel
            //
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Location = new System.Drawing.Point(310, 408);
            this.txtLabel.Size = new System.Drawing.Size(150, 20);
            //
            // lbComment
            //
            this.lbComment.Name = "lbComment";
            this.lbComment.AutoSize = true;
            this.lbComment.Location = new System.Drawing.Point(470, 412);
            this.lbComment.Text = "Comment:";
            //
            // txtComment
            //
            this.txtComment.Name = "txtComment";
            this.txtComment.Location = new System.Drawing.Point(530, 408);
            this.txtComment.Size = new System.Drawing.Size(175, 20);
            //
            // btAddAnnotation
            //
            this.btAddAnnotation.Name = "btAddAnnotation";
            this.btAddAnnotation.Location = new System.Drawing.Point(715, 350);
            this.btAddAnnotation.Size = new System.Drawing.Size(120, 26);
            this.btAddAnnotation.Text = "Add annotation";
            this.btAddAnnotation.Click += new System.EventHandler(this.btAddAnnotation_Click);
            //
            // btSaveAnnotations
            //
            this.btSaveAnnotations.Name = "btSaveAnnotations";
            this.btSaveAnnotations.Location = new System.Drawing.Point(715, 378);
            this.btSaveAnnotations.Size = new System.Drawing.Size(120, 26);
            this.btSaveAnnotations.Text = "Save annotations";
            this.btSaveAnnotations.Click += new System.EventHandler(this.btSaveAnnotations_Click);
            //
            // btExport
            //
            this.btExport.Name = "btExport";
            this.btExport.Location = new System.Drawing.Point(715, 406);
            this.btExport.Size = new System.Drawing.Size(120, 26);
            this.btExport.Text = "Export markers";
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            //
            // lbVisual
            //
            this.lbVisual.Name = "lbVisual";
            this.lbVisual.AutoSize = true;
            this.lbVisual.Location = new System.Drawing.Point(12, 440);
            this.lbVisual.Text = "Visual markers";
            //
            // dgvVisualMarkers
            //
            this.dgvVisualMarkers.Name = "dgvVisualMarkers";
            this.dgvVisualMarkers.AllowUserToAddRows = false;
            this.dgvVisualMarkers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvVisualMarkers.Location = new System.Drawing.Point(12, 458);
            this.dgvVisualMarkers.Size = new System.Drawing.Size(470, 180);
            //
            // lbLinguistic
            //
            this.lbLinguistic.Name = "lbLinguistic";
            this.lbLinguistic.AutoSize = true;
            this.lbLinguistic.Location = new System.Drawing.Point(492, 440);
            this.lbLinguistic.Text = "Linguistic markers";
            //
            // dgvLinguisticMarkers
            //
            this.dgvLinguisticMarkers.Name = "dgvLinguisticMarkers";
            this.dgvLinguisticMarkers.AllowUserToAddRows = false;
            this.dgvLinguisticMarkers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLinguisticMarkers.Location = new System.Drawing.Point(492, 458);
            this.dgvLinguisticMarkers.Size = new System.Drawing.Size(480, 180);
            //
            // lbStatus
            //
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new System.Drawing.Point(12, 646);
            this.lbStatus.Text = "";
            this.dgvVisualMarkers.Columns.Add("Start", "Start");
            this.dgvVisualMarkers.Columns.Add("End", "End");
            this.dgvVisualMarkers.Columns.Add("Label", "Label");
            this.dgvVisualMarkers.Columns.Add("Comment", "Comment");
            this.dgvLinguisticMarkers.Columns.Add("Start", "Start");
            this.dgvLinguisticMarkers.Columns.Add("End", "End");
            this.dgvLinguisticMarkers.Columns.Add("Label", "Label");
            this.dgvLinguisticMarkers.Columns.Add("Text", "Text");
            this.dgvLinguisticMarkers.Columns.Add("Comment", "Comment");
            //
            // Main
            //
            this.ClientSize = new System.Drawing.Size(984, 670);
            this.Controls.Add(this.btOpenCollection);
            this.Controls.Add(this.lbCollection);
            this.Controls.Add(this.lstVideos);
            this.Controls.Add(this.btEditSubtitles);
            this.Controls.Add(this.dgvCaptions);
            this.Controls.Add(this.txtCaption);
            this.Controls.Add(this.btTimecode);
            this.Controls.Add(this.lbStart);
            this.Controls.Add(this.txtStart);
            this.Controls.Add(this.lbEnd);
            this.Controls.Add(this.txtEnd);
            this.Controls.Add(this.rbVisual);
            this.Controls.Add(this.rbLinguistic);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.lbLabel);
            this.Controls.Add(this.txtLabel);
            this.Controls.Add(this.lbComment);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.btAddAnnotation);
            this.Controls.Add(this.btSaveAnnotations);
            this.Controls.Add(this.btExport);
            this.Controls.Add(this.lbVisual);
            this.Controls.Add(this.dgvVisualMarkers);
            this.Controls.Add(this.lbLinguistic);
            this.Controls.Add(this.dgvLinguisticMarkers);
            this.Controls.Add(this.lbStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Video Annotator";
            ((System.ComponentModel.ISupportInitialize)(this.dgvCaptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVisualMarkers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLinguisticMarkers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btOpenCollection;
        private System.Windows.Forms.Label lbCollection;
        private System.Windows.Forms.ListBox lstVideos;
        private System.Windows.Forms.Button btEditSubtitles;
        private System.Windows.Forms.DataGridView dgvCaptions;
        private System.Windows.Forms.TextBox txtCaption;
        private System.Windows.Forms.Button btTimecode;
        private System.Windows.Forms.Label lbStart;
        private System.Windows.Forms.TextBox txtStart;
        private System.Windows.Forms.Label lbEnd;
        private System.Windows.Forms.TextBox txtEnd;
        private System.Windows.Forms.RadioButton rbVisual;
        private System.Windows.Forms.RadioButton rbLinguistic;
        private System.Windows.Forms.Label lbText;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Label lbLabel;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.Label lbComment;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Button btAddAnnotation;
        private System.Windows.Forms.Button btSaveAnnotations;
        private System.Windows.Forms.Button btExport;
        private System.Windows.Forms.Label lbVisual;
        private System.Windows.Forms.DataGridView dgvVisualMarkers;
        private System.Windows.Forms.Label lbLinguistic;
        private System.Windows.Forms.DataGridView dgvLinguisticMarkers;
        private System.Windows.Forms.Label lbStatus;
    }
}
