/*
 * A dataset conversion form: the user picks a CSV, JSON or XML source file and a target folder,
 * chooses a target format with radio buttons, converts the text with DatasetConversion and
 * previews or saves the result. btSource reads the chosen file and passes it to showResult.
 * btConvert reads the file again, takes the source format from its extension and the target format
 * from the checked radio button, then passes the output to showResult. showResult sets lbDocType
 * to "Source file" or "Target file", and btSave uses that label to decide whether to overwrite the
 * source or write a new target file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using RENRENIA;
using RENRENIA.data;
using System.Drawing;
using System.ComponentModel;
using RENRENIA.corpus.preprocessing;

namespace TexMiLAB.Preprocessing
{
    /// <summary>
    /// DatasetConvert is the form that allows us to convert documents between formats
    /// </summary>    
    public class DatasetConvert : MetroFramework.Forms.MetroForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private MetroFramework.Controls.MetroTile btReturn;
        private MetroFramework.Controls.MetroPanel panelResult;
        private System.Windows.Forms.TextBox txtResult;
        private MetroFramework.Controls.MetroButton btUnwrap;
        private MetroFramework.Controls.MetroButton btSave;
        private OpenFileDialog openFile;
        /// <summary>
        /// Holds "Source file" or "Target file" once showResult has run; btSave branches on this
        /// exact text.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lbDocType;
        /// <summary>
        /// Read-only, so only btSource sets it; its path is read for the content, the source format
        /// and the target file's base name.
        /// </summary>
        private MetroFramework.Controls.MetroTextBox txtSource;
        private MetroFramework.Controls.MetroButton btSource;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox txtTarget;
        private MetroFramework.Controls.MetroButton btTarget;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private FolderBrowserDialog folderBrowser;
        private MetroFramework.Controls.MetroButton btConvert;
        /// <summary>
        /// Holds the three format radio buttons; the checked button's Text is the target format
        /// name and, lowercased, the saved file's extension.
        /// </summary>
        private MetroFramework.Controls.MetroPanel panelDocTypes;
        private MetroFramework.Controls.MetroRadioButton rbXML;
        private MetroFramework.Controls.MetroRadioButton rbJSON;
        private MetroFramework.Controls.MetroRadioButton rbCSV;
        private MetroFramework.Controls.MetroLabel metroLabel4;

        /// <summary>
        /// Constructor of the class DatasetConvert
        /// </summary>
        public DatasetConvert()
        {
            // Creates every control and wires the click handlers, so it must run before any
            // handler can fire.
            InitializeComponent();
        }

        #region BASIC BUTTONS ==================================================================

        /// <summary>
        /// Close this form and return to previous window
        /// </summary>
        /// <param name="sender">Any object</param>
        /// <param name="e">Click event parameters</param>
        private void btReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// It allows to select a source file from your computer to convert it
        /// </summary>
        /// <param name="sender">Any object</param>
        /// <param name="e">Click event parameters</param>
        private void btSource_Click(object sender, EventArgs e)
        {
            try
            {        
                // Replaces the designer's filter so only the three convertible formats are
                // offered; FileName is cleared so an earlier pick is not prefilled.
                openFile.Filter = "CSV files|*.csv|JSON files|*.json|XML files|*.xml";
                openFile.FileName = "";
                openFile.InitialDirectory = Program.projectFolder;
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    txtSource.Text = openFile.FileName;
                    string source;                   
                    // Any failure reading the file lands in the catch below, which shows a generic
                    // error.
                    Files.ReadText(txtSource.Text, out source);
                    // Displaying the source marks the preview as "Source file", so a later save
                    // overwrites the source after confirmation.
                    showResult(source, "Source file");
                }
            }
            catch (Exception)
            {
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error.", "ERROR",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// It allows to select the destiny folder to save the result of the conversion
        /// </summary>
        /// <param name="sender">Any object</param>
        /// <param name="e">Click event parameters</param>
        private void btTarget_Click(object sender, EventArgs e)
        {
            // With no folder chosen yet the dialog starts in the project folder, otherwise at the
            // current choice.
            if(txtTarget.Text == "")
            {
                folderBrowser.SelectedPath = Program.projectFolder;
            }
            else
            {
                folderBrowser.SelectedPath = txtTarget.Text;
            }
            
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                txtTarget.Text = folderBrowser.SelectedPath;                
            }

        }

        /// <summary>
        /// It starts the conversion of the document
        /// </summary>
        /// <param name="sender">Any object</param>
        /// <param name="e">Click event parameters</param>
        private void btConvert_Click(object sender, EventArgs e)
        {
            try
            {
                // If either path is empty the click does nothing and shows no message.
                if(txtSource.Text != "" && txtTarget.Text != "")
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string source;                   
                    Files.ReadText(txtSource.Text, out source);
                    // Example: "C:\data\set.json" becomes ".JSON" and then "JSON". A file with no
                    // extension gives "", so Substring(1) throws and the catch reports it.
                    string sourceExtension = Path.GetExtension(txtSource.Text.ToUpper()).Substring(1);

                    // The checked button's Text, such as "XML", is compared directly with
                    // sourceExtension, so the texts must stay uppercase format names; rbCSV starts
                    // checked.
                    string targetExtension = panelDocTypes.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked).Text;

                    // Converting to the same format is rejected, and this message is shown in the
                    // error box below.
                    if (sourceExtension == targetExtension)
                    {
                        throw new ArgumentException("Source and target extensions should NOT be the same.");
                    }
                    else
                    {
                        // If no branch matches the pair of formats, result stays empty.
                        string result = "";
                       
                        if (sourceExtension == "CSV")
                        {
                            if (targetExtension == "JSON")
                            {
                                DatasetConversion.ConvertCSVtoJSON(source, out result);
                            }
                            else if (targetExtension == "XML")
                            {
                                DatasetConversion.ConvertCSVtoXML(source, out result);
                            }
                        }
                        else if (sourceExtension == "JSON")
                        {
                            if (targetExtension == "CSV")
                            {
                                DatasetConversion.ConvertJSONtoCSV(source, out result);
                            }
                            else if (targetExtension == "XML")
                            {
                                DatasetConversion.ConvertJSONtoXML(source, out result);
                            }
                        }
                        else if (sourceExtension == "XML")
                        {
                            if (targetExtension == "CSV")
                            {
                                DatasetConversion.ConvertXMLtoCSV(source, out result);
                            }
                            else if (targetExtension == "JSON")
                            {
                                DatasetConversion.ConvertXMLtoJSON(source, out result);
                            }
                        }

                        // Over 10,000 lines, showResult writes the output to the target path
                        // itself; otherwise the output is only displayed until the user presses
                        // save.
                        showResult(result, "Target file");
                        
                        Cursor.Current = Cursors.Default;
                        MetroFramework.MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION",
                                        MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
            }
            catch (Exception error)
            {
                // Resets the wait cursor so it does not remain after a failure.
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + error.Message, "ERROR",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Toggle word wrap in the Result text box
        private void btUnwrap_Click(object sender, EventArgs e)
        {
            // The button's own text holds the toggle state; any other text makes the click do
            // nothing.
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

        // Save the text of the Result text box into the source or target file
        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtSource.Text != "" && txtTarget.Text != "")
                {
                    // Saves what is in the box, including any edits the user made to the preview.
                    string text = txtResult.Text.Trim();

                    // showResult's placeholder starts with "[As the result", so a placeholder is
                    // never written to disk. A previewed source is overwritten only after
                    // confirmation.
                    if (lbDocType.Text == "Source file" && !text.StartsWith("[As the result"))
                    {
                        if (MetroFramework.MetroMessageBox.Show(this, "\n\nYou try to save the SOURCE file.\nDo you really want to overwrite this file?", "INFORMATION",
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            Editor.Overwrite(text, txtSource.Text);
                            Cursor.Current = Cursors.Default;
                            MetroFramework.MetroMessageBox.Show(this, "\n\nThe SOURCE file has been saved correctly.", "INFORMATION",
                                            MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }
                    }
                    else if(text.Length > 0 && !text.StartsWith("[As the result"))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        Editor.Save(text, prepareTargetFile());
                        Cursor.Current = Cursors.Default;
                        MetroFramework.MetroMessageBox.Show(this, "\n\nThe TARGET file has been saved correctly.", "INFORMATION",
                                        MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
            }
            catch(Exception error)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + error.Message, "ERROR",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region AUXILIARY METHODS ==============================================================

        /// <summary>
        /// Builds the output path. Example: target "C:\out", source "C:\data\set.csv", XML checked
        /// gives "C:\out\set.xml". The radio button is read at call time, so changing it after
        /// converting changes the saved extension.
        /// </summary>
        private string prepareTargetFile()
        {
            string extension = panelDocTypes.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked).Text.ToLower();
            return txtTarget.Text + "\\" + Path.GetFileNameWithoutExtension(txtSource.Text) + "." + extension;
        }

        private void showResult(string result, string type)
        {
            // Counts only non-empty lines, splitting on both CRLF and LF, so blank lines do not
            // push a result over the limit.
            if (result.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Length > 10000)
            {
                // Only converted output is written; an oversized source is just replaced by the
                // placeholder.
                if(type == "Target file")
                {                        
                    Editor.Save(result, prepareTargetFile());
                }

                result = "[As the result was longer than 10,000 lines, it has been saved in the project folder]";
            }

            txtResult.Text = result;
            // Set together with the text so btSave knows what the preview holds; the panel stays
            // hidden until the first result.
            lbDocType.Text = type;
            panelResult.Visible = true;
        }

        #endregion

        #region CODE GENERATED BY THE VISUAL DESIGNER ==========================================

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panelResult starts hidden, rbCSV starts checked, and only the six
        /// buttons get Click handlers; the radio buttons are read on demand.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DatasetConvert));
            pictureBox1 = new PictureBox();
            btReturn = new MetroFramework.Controls.MetroTile();
            panelResult  = new MetroFramework.Controls.MetroPanel();
            txtResult = new System.Windows.Forms.TextBox();
            btUnwrap = new MetroFramework.Controls.MetroButton();
            btSave = new MetroFramework.Controls.MetroButton();
            openFile = new OpenFileDialog();
            txtSource = new MetroFramework.Controls.MetroTextBox();
            btSource = new MetroFramework.Controls.MetroButton();
            metroLabel1 = new MetroFramework.Controls.MetroLabel();
            txtTarget = new MetroFramework.Controls.MetroTextBox();
            btTarget = new MetroFramework.Controls.MetroButton();
            metroLabel3 = new MetroFramework.Controls.MetroLabel();
            lbDocType = new MetroFramework.Controls.MetroLabel();
            folderBrowser = new FolderBrowserDialog();
            btConvert = new MetroFramework.Controls.MetroButton();
            panelDocTypes = new MetroFramework.Controls.MetroPanel();
            rbJSON = new MetroFramework.Controls.MetroRadioButton();
            rbCSV = new MetroFramework.Controls.MetroRadioButton();
            rbXML = new MetroFramework.Controls.MetroRadioButton();
            metroLabel4 = new MetroFramework.Controls.MetroLabel();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            panelResult.SuspendLayout();
            panelDocTypes.SuspendLayout();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = System.Drawing.Color.White;
            pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new System.Drawing.Point(23, 83);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(64, 64);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 86;
            pictureBox1.TabStop = false;
            // 
            // btReturn
            // 
            btReturn.ActiveControl = null;
            btReturn.Cursor = Cursors.Hand;
            btReturn.Location = new System.Drawing.Point(1053, 6);
            btReturn.Name = "btReturn";
            btReturn.Size = new System.Drawing.Size(82, 70);
            btReturn.Style = MetroFramework.MetroColorStyle.White;
            btReturn.TabIndex = 85;
            btReturn.TabStop = false;
            btReturn.Theme = MetroFramework.MetroThemeStyle.Light;
            btReturn.TileImage = (System.Drawing.Image)resources.GetObject("btReturn.TileImage");
            btReturn.TileImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btReturn.UseSelectable = true;
            btReturn.UseTileImage = true;
            btReturn.Click += new System.EventHandler(btReturn_Click);
            // 
            // panelResult
            // 
            panelResult.Controls.Add(lbDocType);
            panelResult.Controls.Add(txtResult);
            panelResult.Controls.Add(btUnwrap);
            panelResult.Controls.Add(btSave);
            panelResult.HorizontalScrollbarBarColor = true;
            panelResult.HorizontalScrollbarHighlightOnWheel = false;
            panelResult.HorizontalScrollbarSize = 10;
            panelResult.Location = new System.Drawing.Point(27, 271);
            panelResult.Name = "panelResult";
            panelResult.Size = new System.Drawing.Size(1081, 415);
            panelResult.TabIndex = 87;
            panelResult.VerticalScrollbarBarColor = true;
            panelResult.VerticalScrollbarHighlightOnWheel = false;
            panelResult.VerticalScrollbarSize = 10;
            panelResult.Visible = false;
            // 
            // txtResult
            // 
            txtResult.BackColor = System.Drawing.Color.White;
            txtResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtResult.Location = new System.Drawing.Point(14, 13);
            txtResult.Multiline = true;
            txtResult.Name = "txtResult";
            txtResult.ScrollBars = ScrollBars.Both;
            txtResult.Size = new System.Drawing.Size(1053, 350);
            txtResult.TabIndex = 33;
            // 
            // btUnwrap
            // 
            btUnwrap.Cursor = Cursors.Hand;
            btUnwrap.FontSize = MetroFramework.MetroButtonSize.Medium;
            btUnwrap.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            btUnwrap.Location = new System.Drawing.Point(900, 382);
            btUnwrap.Name = "btUnwrap";
            btUnwrap.Size = new System.Drawing.Size(75, 30);
            btUnwrap.TabIndex = 32;
            btUnwrap.Text = "unwrap";
            btUnwrap.UseSelectable = true;
            btUnwrap.Click += new System.EventHandler(btUnwrap_Click);
            // 
            // btSave
            // 
            btSave.Cursor = Cursors.Hand;
            btSave.FontSize = MetroFramework.MetroButtonSize.Medium;
            btSave.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            btSave.Location = new System.Drawing.Point(992, 382);
            btSave.Name = "btSave";
            btSave.Size = new System.Drawing.Size(75, 30);
            btSave.TabIndex = 30;
            btSave.Text = "save";
            btSave.UseSelectable = true;
            btSave.Click += new System.EventHandler(btSave_Click);
            // 
            // openFile
            // 
            openFile.Filter = "CSV files (*.txt, *.csv)|*.txt; *.csv;";
            openFile.Title = "Open Matrix";
            // 
            // txtSource
            // 
            txtSource.CustomButton.Image = null;
            txtSource.CustomButton.Location = new System.Drawing.Point(774, 2);
            txtSource.CustomButton.Name = "";
            txtSource.CustomButton.Size = new System.Drawing.Size(25, 25);
            txtSource.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            txtSource.CustomButton.TabIndex = 1;
            txtSource.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            txtSource.CustomButton.UseSelectable = true;
            txtSource.CustomButton.Visible = false;
            txtSource.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            txtSource.Lines = new string[0];
            txtSource.Location = new System.Drawing.Point(211, 115);
            txtSource.MaxLength = 32767;
            txtSource.Name = "txtSource";
            txtSource.PasswordChar = '\0';
            txtSource.ReadOnly = true;
            txtSource.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtSource.SelectedText = "";
            txtSource.SelectionLength = 0;
            txtSource.SelectionStart = 0;
            txtSource.ShortcutsEnabled = true;
            txtSource.Size = new System.Drawing.Size(802, 30);
            txtSource.TabIndex = 90;
            txtSource.UseSelectable = true;
            txtSource.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            txtSource.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btSource
            // 
            btSource.Cursor = Cursors.Hand;
            btSource.FontSize = MetroFramework.MetroButtonSize.Medium;
            btSource.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            btSource.Location = new System.Drawing.Point(1019, 117);
            btSource.Name = "btSource";
            btSource.Size = new System.Drawing.Size(75, 30);
            btSource.TabIndex = 89;
            btSource.Text = "search";
            btSource.UseSelectable = true;
            btSource.Click += new System.EventHandler(btSource_Click);
            // 
            // metroLabel1
            // 
            metroLabel1.AutoSize = true;
            metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            metroLabel1.Location = new System.Drawing.Point(128, 115);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new System.Drawing.Size(68, 25);
            metroLabel1.TabIndex = 88;
            metroLabel1.Text = "Source:";
            // 
            // txtTarget
            // 
            txtTarget.CustomButton.Image = null;
            txtTarget.CustomButton.Location = new System.Drawing.Point(774, 2);
            txtTarget.CustomButton.Name = "";
            txtTarget.CustomButton.Size = new System.Drawing.Size(25, 25);
            txtTarget.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            txtTarget.CustomButton.TabIndex = 1;
            txtTarget.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            txtTarget.CustomButton.UseSelectable = true;
            txtTarget.CustomButton.Visible = false;
            txtTarget.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            txtTarget.Lines = new string[0];
            txtTarget.Location = new System.Drawing.Point(211, 167);
            txtTarget.MaxLength = 32767;
            txtTarget.Name = "txtTarget";
            txtTarget.PasswordChar = '\0';
            txtTarget.ReadOnly = true;
            txtTarget.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtTarget.SelectedText = "";
            txtTarget.SelectionLength = 0;
            txtTarget.SelectionStart = 0;
            txtTarget.ShortcutsEnabled = true;
            txtTarget.Size = new System.Drawing.Size(802, 30);
            txtTarget.TabIndex = 93;
            txtTarget.UseSelectable = true;
            txtTarget.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            txtTarget.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btTarget
            // 
            btTarget.Cursor = Cursors.Hand;
            btTarget.FontSize = MetroFramework.MetroButtonSize.Medium;
            btTarget.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            btTarget.Location = new System.Drawing.Point(1019, 169);
            btTarget.Name = "btTarget";
            btTarget.Size = new System.Drawing.Size(75, 30);
            btTarget.TabIndex = 92;
            btTarget.Text = "search";
            btTarget.UseSelectable = true;
            btTarget.Click += new System.EventHandler(btTarget_Click);
            // 
            // metroLabel3
            // 
            metroLabel3.AutoSize = true;
            metroLabel3.FontSize = MetroFramework.MetroLabelSize.Tall;
            metroLabel3.Location = new System.Drawing.Point(128, 167);
            metroLabel3.Name = "metroLabel3";
            metroLabel3.Size = new System.Drawing.Size(61, 25);
            metroLabel3.TabIndex = 91;
            metroLabel3.Text = "Target:";  
            // 
            // lbDocType
            // 
            lbDocType.AutoSize = true;
            lbDocType.FontSize = MetroFramework.MetroLabelSize.Tall;
            lbDocType.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            lbDocType.Location = new System.Drawing.Point(14, 382);
            lbDocType.Name = "lbDocType";
            lbDocType.Size = new System.Drawing.Size(64, 25);
            lbDocType.TabIndex = 89;
            lbDocType.Tag = "";
            lbDocType.Text = "[type]";
            // 
            // btConvert
            // 
            btConvert.Cursor = Cursors.Hand;
            btConvert.FontSize = MetroFramework.MetroButtonSize.Medium;
            btConvert.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            btConvert.Location = new System.Drawing.Point(1019, 222);
            btConvert.Name = "btConvert";
            btConvert.Size = new System.Drawing.Size(75, 30);
            btConvert.TabIndex = 96;
            btConvert.Text = "convert";
            btConvert.UseSelectable = true;
            btConvert.Click += new System.EventHandler(btConvert_Click);
            // 
            // panelDocTypes
            // 
            panelDocTypes.Controls.Add(rbXML);
            panelDocTypes.Controls.Add(rbJSON);
            panelDocTypes.Controls.Add(rbCSV);
            panelDocTypes.HorizontalScrollbarBarColor = true;
            panelDocTypes.HorizontalScrollbarHighlightOnWheel = false;
            panelDocTypes.HorizontalScrollbarSize = 10;
            panelDocTypes.Location = new System.Drawing.Point(726, 217);
            panelDocTypes.Name = "panelDocTypes";
            panelDocTypes.Size = new System.Drawing.Size(287, 48);
            panelDocTypes.TabIndex = 99;
            panelDocTypes.VerticalScrollbarBarColor = true;
            panelDocTypes.VerticalScrollbarHighlightOnWheel = false;
            panelDocTypes.VerticalScrollbarSize = 10;
            // 
            // rbJSON
            // 
            rbJSON.AutoSize = true;
            rbJSON.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            rbJSON.Location = new System.Drawing.Point(112, 10);
            rbJSON.Name = "rbJSON";
            rbJSON.Size = new System.Drawing.Size(71, 25);
            rbJSON.TabIndex = 100;
            rbJSON.Text = "JSON";
            rbJSON.UseSelectable = true;
            // 
            // rbCSV
            // 
            rbCSV.AutoSize = true;
            rbCSV.Checked = true;
            rbCSV.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            rbCSV.Location = new System.Drawing.Point(19, 10);
            rbCSV.Name = "rbCSV";
            rbCSV.Size = new System.Drawing.Size(60, 25);
            rbCSV.TabIndex = 99;
            rbCSV.TabStop = true;
            rbCSV.Text = "CSV";
            rbCSV.UseSelectable = true;
            // 
            // rbXML
            // 
            rbXML.AutoSize = true;
            rbXML.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            rbXML.Location = new System.Drawing.Point(212, 10);
            rbXML.Name = "rbXML";
            rbXML.Size = new System.Drawing.Size(63, 25);
            rbXML.TabIndex = 101;
            rbXML.Text = "XML";
            rbXML.UseSelectable = true;
            // 
            // metroLabel4
            // 
            metroLabel4.AutoSize = true;
            metroLabel4.FontSize = MetroFramework.MetroLabelSize.Tall;
            metroLabel4.Location = new System.Drawing.Point(582, 227);
            metroLabel4.Name = "metroLabel4";
            metroLabel4.Size = new System.Drawing.Size(138, 25);
            metroLabel4.TabIndex = 100;
            metroLabel4.Text = "Target extension:";
            // 
            // DatasetConvert
            //             
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            ClientSize = new System.Drawing.Size(1135, 740);
            Controls.Add(metroLabel4);
            Controls.Add(panelDocTypes);
            Controls.Add(btConvert);
            Controls.Add(txtTarget);
            Controls.Add(btTarget);
            Controls.Add(metroLabel3);
            Controls.Add(txtSource);
            Controls.Add(btSource);
            Controls.Add(metroLabel1);
            Controls.Add(panelResult);
            Controls.Add(pictureBox1);
            Controls.Add(btReturn);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DatasetConvert";
            Resizable = false;
            Text = "Dataset Conversion";
            ((ISupportInitialize)(pictureBox1)).EndInit();
            panelResult.ResumeLayout(false);
            panelResult.PerformLayout();
            panelDocTypes.ResumeLayout(false);
            panelDocTypes.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
