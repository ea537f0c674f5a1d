/*
 * Collects feed URLs, an item count, a date range and an archived flag, and passes them to
 * RENRENIA.corpus.compilation.RSSFeedReader.GetFeeds, then shows the returned text in a result
 * panel. btRun_Click reads the inputs and hands the text to showResult, which stores it in
 * fullResult before it may swap the display for a notice. btSave_Click writes fullResult, so
 * saving only does anything after a run has produced text. Results over 10,000 lines are written
 * to rssFeeds.csv in the project folder instead of being shown.
 */
namespace TexMiLAB.Compilation
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using MetroFramework;
    using MetroFramework.Forms;
    using MetroFramework.Controls;
    using RENRENIA;

    public class RSSfeedReader : MetroForm
    {
        private IContainer components;
        private MetroTile btReturn;
        private PictureBox pictureBox1;
        private MetroPanel panelResult;
        private MetroLabel lbNumItems;
        private TextBox txtResult;
        private MetroButton btUnwrap;
        private MetroButton btSave;
        private MetroButton Google_btRun;
        private MetroLabel metroLabel2;
        private MetroTextBox txtURLs;
        private MetroLabel metroLabel18;
        private MetroTextBox txtNumItems;
        private MetroLabel metroLabel1;
        private MetroTextBox txtDateFrom;
        private MetroLabel metroLabel3;
        private MetroTextBox txtDateTo;
        private MetroCheckBox chkArchived;
        /// <summary>
        /// Holds the complete text of the last run, even when the box shows only the overflow
        /// notice; it starts empty, so save does nothing before a run.
        /// </summary>
        private string fullResult = "";

        public RSSfeedReader()
        {
            InitializeComponent();

        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btRun_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // URLs list
                var txt = txtURLs.Text.Trim();
                // Splits on both CRLF and LF and drops empty entries, so "a\r\n\r\nb" gives ["a",
                // "b"].
                var arr = txt.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                             .Select(p => p.Trim()).ToArray();
                
                // Number of items
                int numItems;
                // A non-numeric count aborts the run through the catch below, which shows this
                // message; negative numbers still pass.
                if (!Int32.TryParse(txtNumItems.Text, out numItems))
                {
                    throw new ArgumentException("Wrong number of items.");
                }

                // Dates
                string dateFrom = txtDateFrom.Text;
                // The dates are passed on as raw text; no parsing or checking happens in this
                // form.
                string dateTo = txtDateTo.Text;

                // include archived items
                bool archived = chkArchived.Checked;

                // Get feeds
                string result;
                // Any exception thrown here reaches the catch, which resets the cursor and shows
                // the exception message.
                RENRENIA.corpus.compilation.RSSFeedReader.GetFeeds(arr, dateFrom, dateTo, archived, numItems, out result);

                // show result
                showResult(result);

                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION",
                                        MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // show results in the panel
        private void showResult(string result)
        {
            fullResult = result;
            // numLines is taken from the full text before any replacement, so the item count below
            // reflects the real result.
            int numLines = result.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Length;
            if (numLines > 10000)
            {
                string filename = Program.projectFolder + "rssFeeds.csv";
                Editor.Save(result, filename);
                // Only the displayed text is replaced; fullResult keeps the whole result for
                // btSave_Click.
                result = "[As the result was longer than 10,000 lines, it has been saved in the project folder]";
            }

            // The first line is counted as a header, so 12,001 lines shows "12000 items" and 3
            // lines shows "2 items".
            txtResult.Text = result;

            // shown number of items (the number of lines -1 (header line))
            if (numLines == 0) lbNumItems.Text = "0 items";
            else lbNumItems.Text = (numLines - 1).ToString() + " items";

            panelResult.Visible = true;
        }

        private void btUnwrap_Click(object sender, EventArgs e)
        {
            // The button caption is the only wrap state, so renaming these captions would stop the
            // toggle from working.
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

        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves fullResult rather than the box text; empty or whitespace-only text skips
                // saving and shows no message.
                string text = fullResult.Trim();
                if (text.Length > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // save to file
                    string filename = Program.projectFolder + "rssFeeds.csv";
                    // Uses the same path as the overflow save in showResult.
                    Editor.Save(text, filename);

                    Cursor.Current = Cursors.Default;
                    MetroMessageBox.Show(this, "\n\nThe result has been saved correctly.", "INFORMATION",
                                             MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThere was an error when saving the result.", "ERROR", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panelResult starts hidden until showResult runs, Google_btRun is wired to btRun_Click,
        /// and txtNumItems starts at "100".
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RSSfeedReader));
            btReturn = new MetroTile();
            pictureBox1 = new PictureBox();
            panelResult = new MetroPanel();
            lbNumItems = new MetroLabel();
            txtResult = new TextBox();
            btUnwrap = new MetroButton();
            btSave = new MetroButton();
            Google_btRun = new MetroButton();
            metroLabel2 = new MetroLabel();
            txtURLs = new MetroTextBox();
            metroLabel18 = new MetroLabel();
            txtNumItems = new MetroTextBox();
            metroLabel1 = new MetroLabel();
            txtDateFrom = new MetroTextBox();
            metroLabel3 = new MetroLabel();
            txtDateTo = new MetroTextBox();
            chkArchived = new MetroCheckBox();
            ((ISupportInitialize)pictureBox1).BeginInit();
            panelResult.SuspendLayout();
            SuspendLayout();
            // 
            // btReturn
            // 
            btReturn.ActiveControl = null;
            btReturn.Cursor = Cursors.Hand;
            btReturn.Location = new Point(1053, 5);
            btReturn.Name = "btReturn";
            btReturn.Size = new Size(82, 70);
            btReturn.Style = MetroColorStyle.White;
            btReturn.TabIndex = 11;
            btReturn.TabStop = false;
            btReturn.Theme = MetroThemeStyle.Light;
            btReturn.TileImage = (Image)resources.GetObject("btReturn.TileImage");
            btReturn.TileImageAlign = ContentAlignment.MiddleLeft;
            btReturn.UseSelectable = true;
            btReturn.UseTileImage = true;
            btReturn.Click += new EventHandler(btReturn_Click);
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.White;
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(23, 83);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(64, 64);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 83;
            pictureBox1.TabStop = false;
            // 
            // panelResult
            // 
            panelResult.Controls.Add(lbNumItems);
            panelResult.Controls.Add(txtResult);
            panelResult.Controls.Add(btUnwrap);
            panelResult.Controls.Add(btSave);
            panelResult.HorizontalScrollbarBarColor = true;
            panelResult.HorizontalScrollbarHighlightOnWheel = false;
            panelResult.HorizontalScrollbarSize = 10;
            panelResult.Location = new Point(23, 483);
            panelResult.Name = "panelResult";
            panelResult.Size = new Size(1081, 234);
            panelResult.TabIndex = 84;
            panelResult.VerticalScrollbarBarColor = true;
            panelResult.VerticalScrollbarHighlightOnWheel = false;
            panelResult.VerticalScrollbarSize = 10;
            panelResult.Visible = false;
            // 
            // lbNumItems
            // 
            lbNumItems.AutoSize = true;
            lbNumItems.FontWeight = MetroLabelWeight.Bold;
            lbNumItems.Location = new Point(14, 203);
            lbNumItems.Name = "lbNumItems";
            lbNumItems.Size = new Size(45, 19);
            lbNumItems.TabIndex = 38;
            lbNumItems.Text = "items";
            // 
            // txtResult
            // 
            txtResult.BackColor = Color.White;
            txtResult.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtResult.Location = new Point(14, 13);
            txtResult.Multiline = true;
            txtResult.Name = "txtResult";
            txtResult.ReadOnly = true;
            txtResult.ScrollBars = ScrollBars.Both;
            txtResult.Size = new Size(1053, 173);
            txtResult.TabIndex = 37;
            // 
            // btUnwrap
            // 
            btUnwrap.Cursor = Cursors.Hand;
            btUnwrap.FontSize = MetroButtonSize.Medium;
            btUnwrap.FontWeight = MetroButtonWeight.Regular;
            btUnwrap.Location = new Point(900, 192);
            btUnwrap.Name = "btUnwrap";
            btUnwrap.Size = new Size(75, 30);
            btUnwrap.TabIndex = 36;
            btUnwrap.Text = "unwrap";
            btUnwrap.UseSelectable = true;
            btUnwrap.Click += new EventHandler(btUnwrap_Click);
            // 
            // btSave
            // 
            btSave.Cursor = Cursors.Hand;
            btSave.FontSize = MetroButtonSize.Medium;
            btSave.FontWeight = MetroButtonWeight.Regular;
            btSave.Location = new Point(992, 192);
            btSave.Name = "btSave";
            btSave.Size = new Size(75, 30);
            btSave.TabIndex = 35;
            btSave.Text = "save";
            btSave.UseSelectable = true;
            btSave.Click += new EventHandler(btSave_Click);
            // 
            // Google_btRun
            // 
            Google_btRun.Cursor = Cursors.Hand;
            Google_btRun.FontSize = MetroButtonSize.Medium;
            Google_btRun.FontWeight = MetroButtonWeight.Regular;
            Google_btRun.Location = new Point(1015, 430);
            Google_btRun.Name = "Google_btRun";
            Google_btRun.Size = new Size(75, 30);
            Google_btRun.TabIndex = 85;
            Google_btRun.Text = "run";
            Google_btRun.UseSelectable = true;
            Google_btRun.Click += new EventHandler(btRun_Click);
            // 
            // metroLabel2
            // 
            metroLabel2.AutoSize = true;
            metroLabel2.FontSize = MetroLabelSize.Tall;
            metroLabel2.Location = new Point(128, 83);
            metroLabel2.Name = "metroLabel2";
            metroLabel2.Size = new Size(53, 25);
            metroLabel2.TabIndex = 87;
            metroLabel2.Text = "URLs:";
            // 
            // txtURLs
            // 
            txtURLs.CustomButton.Image = null;
            txtURLs.CustomButton.Location = new Point(650, 1);
            txtURLs.CustomButton.Name = "";
            txtURLs.CustomButton.Size = new Size(311, 311);
            txtURLs.CustomButton.Style = MetroColorStyle.Blue;
            txtURLs.CustomButton.TabIndex = 1;
            txtURLs.CustomButton.Theme = MetroThemeStyle.Light;
            txtURLs.CustomButton.UseSelectable = true;
            txtURLs.CustomButton.Visible = false;
            txtURLs.FontSize = MetroTextBoxSize.Tall;
            txtURLs.Lines = new string[0];
            txtURLs.Location = new Point(128, 111);
            txtURLs.MaxLength = 32767;
            txtURLs.Multiline = true;
            txtURLs.Name = "txtURLs";
            txtURLs.PasswordChar = '\0';
            txtURLs.ScrollBars = ScrollBars.Vertical;
            txtURLs.SelectedText = "";
            txtURLs.SelectionLength = 0;
            txtURLs.SelectionStart = 0;
            txtURLs.ShortcutsEnabled = true;
            txtURLs.Size = new Size(962, 313);
            txtURLs.TabIndex = 86;
            txtURLs.UseSelectable = true;
            txtURLs.WaterMarkColor = Color.FromArgb(109, 109, 109);
            txtURLs.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // metroLabel18
            // 
            metroLabel18.AutoSize = true;
            metroLabel18.FontSize = MetroLabelSize.Tall;
            metroLabel18.Location = new Point(128, 435);
            metroLabel18.Name = "metroLabel18";
            metroLabel18.Size = new Size(56, 25);
            metroLabel18.TabIndex = 89;
            metroLabel18.Text = "Items:";
            // 
            // txtNumItems
            // 
            txtNumItems.CustomButton.Image = null;
            txtNumItems.CustomButton.Location = new Point(37, 2);
            txtNumItems.CustomButton.Name = "";
            txtNumItems.CustomButton.Size = new Size(27, 27);
            txtNumItems.CustomButton.Style = MetroColorStyle.Blue;
            txtNumItems.CustomButton.TabIndex = 1;
            txtNumItems.CustomButton.Theme = MetroThemeStyle.Light;
            txtNumItems.CustomButton.UseSelectable = true;
            txtNumItems.CustomButton.Visible = false;
            txtNumItems.FontSize = MetroTextBoxSize.Tall;
            txtNumItems.Lines = new string[] { "100" };
            txtNumItems.Location = new Point(190, 435);
            txtNumItems.MaxLength = 32767;
            txtNumItems.Name = "txtNumItems";
            txtNumItems.PasswordChar = '\0';
            txtNumItems.ScrollBars = ScrollBars.None;
            txtNumItems.SelectedText = "";
            txtNumItems.SelectionLength = 0;
            txtNumItems.SelectionStart = 0;
            txtNumItems.ShortcutsEnabled = true;
            txtNumItems.Size = new Size(67, 32);
            txtNumItems.TabIndex = 88;
            txtNumItems.Text = "100";
            txtNumItems.TextAlign = HorizontalAlignment.Right;
            txtNumItems.UseSelectable = true;
            txtNumItems.WaterMarkColor = Color.FromArgb(109, 109, 109);
            txtNumItems.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // metroLabel1
            // 
            metroLabel1.AutoSize = true;
            metroLabel1.FontSize = MetroLabelSize.Tall;
            metroLabel1.Location = new Point(321, 435);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new Size(92, 25);
            metroLabel1.TabIndex = 91;
            metroLabel1.Text = "Date: from";
            // 
            // txtDateFrom
            // 
            txtDateFrom.CustomButton.Image = null;
            txtDateFrom.CustomButton.Location = new Point(82, 2);
            txtDateFrom.CustomButton.Name = "";
            txtDateFrom.CustomButton.Size = new Size(27, 27);
            txtDateFrom.CustomButton.Style = MetroColorStyle.Blue;
            txtDateFrom.CustomButton.TabIndex = 1;
            txtDateFrom.CustomButton.Theme = MetroThemeStyle.Light;
            txtDateFrom.CustomButton.UseSelectable = true;
            txtDateFrom.CustomButton.Visible = false;
            txtDateFrom.FontSize = MetroTextBoxSize.Tall;
            txtDateFrom.Lines = new string[0];
            txtDateFrom.Location = new Point(419, 435);
            txtDateFrom.MaxLength = 32767;
            txtDateFrom.Name = "txtDateFrom";
            txtDateFrom.PasswordChar = '\0';
            txtDateFrom.ScrollBars = ScrollBars.None;
            txtDateFrom.SelectedText = "";
            txtDateFrom.SelectionLength = 0;
            txtDateFrom.SelectionStart = 0;
            txtDateFrom.ShortcutsEnabled = true;
            txtDateFrom.Size = new Size(112, 32);
            txtDateFrom.TabIndex = 90;
            txtDateFrom.TextAlign = HorizontalAlignment.Right;
            txtDateFrom.UseSelectable = true;
            txtDateFrom.WaterMarkColor = Color.FromArgb(109, 109, 109);
            txtDateFrom.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // metroLabel3
            // 
            metroLabel3.AutoSize = true;
            metroLabel3.FontSize = MetroLabelSize.Tall;
            metroLabel3.Location = new Point(537, 435);
            metroLabel3.Name = "metroLabel3";
            metroLabel3.Size = new Size(27, 25);
            metroLabel3.TabIndex = 92;
            metroLabel3.Text = "to";
            // 
            // txtDateTo
            // 
            txtDateTo.CustomButton.Image = null;
            txtDateTo.CustomButton.Location = new Point(82, 2);
            txtDateTo.CustomButton.Name = "";
            txtDateTo.CustomButton.Size = new Size(27, 27);
            txtDateTo.CustomButton.Style = MetroColorStyle.Blue;
            txtDateTo.CustomButton.TabIndex = 1;
            txtDateTo.CustomButton.Theme = MetroThemeStyle.Light;
            txtDateTo.CustomButton.UseSelectable = true;
            txtDateTo.CustomButton.Visible = false;
            txtDateTo.FontSize = MetroTextBoxSize.Tall;
            txtDateTo.Lines = new string[0];
            txtDateTo.Location = new Point(570, 435);
            txtDateTo.MaxLength = 32767;
            txtDateTo.Name = "txtDateTo";
            txtDateTo.PasswordChar = '\0';
            txtDateTo.ScrollBars = ScrollBars.None;
            txtDateTo.SelectedText = "";
            txtDateTo.SelectionLength = 0;
            txtDateTo.SelectionStart = 0;
            txtDateTo.ShortcutsEnabled = true;
            txtDateTo.Size = new Size(112, 32);
            txtDateTo.TabIndex = 93;
            txtDateTo.TextAlign = HorizontalAlignment.Right;
            txtDateTo.UseSelectable = true;
            txtDateTo.WaterMarkColor = Color.FromArgb(109, 109, 109);
            txtDateTo.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // chkArchived
            // 
            chkArchived.AutoSize = true;
            chkArchived.CheckAlign = ContentAlignment.MiddleRight;
            chkArchived.FontSize = MetroCheckBoxSize.Tall;
            chkArchived.Location = new Point(751, 435);
            chkArchived.Name = "chkArchived";
            chkArchived.Size = new Size(97, 25);
            chkArchived.TabIndex = 94;
            chkArchived.Text = "Archived";
            chkArchived.UseSelectable = true;
            // 
            // RSSfeedReader
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = MetroFormBorderStyle.FixedSingle;
            ClientSize = new Size(1135, 740);
            Controls.Add(chkArchived);
            Controls.Add(txtDateTo);
            Controls.Add(metroLabel3);
            Controls.Add(metroLabel1);
            Controls.Add(txtDateFrom);
            Controls.Add(metroLabel18);
            Controls.Add(txtNumItems);
            Controls.Add(metroLabel2);
            Controls.Add(txtURLs);
            Controls.Add(Google_btRun);
            Controls.Add(panelResult);
            Controls.Add(pictureBox1);
            Controls.Add(btReturn);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RSSfeedReader";
            Resizable = false;
            Text = "RSS Feed Reader";
            ((ISupportInitialize)pictureBox1).EndInit();
            panelResult.ResumeLayout(false);
            panelResult.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
