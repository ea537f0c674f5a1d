/*
 * Converts one source file at a time. The PDF or XML choice decides which inputs are shown and
 * which FileConversion call btConvert_Click makes. The result lands in an editable text box, and
 * btSave_Click writes that box's current text to a file named by TargetFile. Switching modes
 * clears the source and the result, so a file picked for one conversion is not run through the
 * other. The single OpenFileDialog is reconfigured before each use.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using RENRENIA.corpus.preprocessing;

namespace TexMiLAB
{
    /// <summary>
    /// File Conversion: extracts the text of a PDF file, or transforms an XML file with an XSL stylesheet
    /// (FileConversion); the result is shown and saved in the target folder under the source's name.
    /// </summary>
    public class FileConvert : MetroForm
    {
        private MetroRadioButton rbPDF;
        private MetroRadioButton rbXML;
        private MetroLabel lbSource;
        private MetroTextBox txtSource;
        private MetroButton btSource;
        private MetroLabel lbXSL;
        private MetroTextBox txtXSL;
        private MetroButton btXSL;
        private MetroLabel lbTarget;
        private MetroTextBox txtTarget;
        private MetroButton btTarget;
        private MetroButton btConvert;
        private TextBox txtResult;
        private MetroLabel lbNumItems;
        private MetroButton btSave;
        private MetroButton btUnwrap;
        private MetroButton btReturn;
        private OpenFileDialog openFile;

        public FileConvert()
        {
            InitializeComponent();
            // Defaults the target folder to the project folder. The next call applies PDF mode at
            // start, hiding the XSL row and the Save button, which InitializeComponent leaves
            // visible.
            txtTarget.Text = Program.projectFolder;
            rbConversion_CheckedChanged(null, EventArgs.Empty);
        }

        private void rbConversion_CheckedChanged(object sender, EventArgs e)
        {
            // Only rbPDF is wired to this handler; checking rbXML unchecks rbPDF in the same
            // container, so either switch reaches it.
            lbXSL.Visible = txtXSL.Visible = btXSL.Visible = rbXML.Checked;
            // The XSL path is kept, so it is still set when XML mode is chosen again.
            txtSource.Text = "";
            txtResult.Text = "";
            lbNumItems.Text = "";
            btSave.Visible = false;
        }

        private void btSource_Click(object sender, EventArgs e)
        {
            openFile.InitialDirectory = Program.projectFolder;
            openFile.Title = "Open Source File";
            // Title and Filter are set on each use because the same dialog serves both the source
            // and the stylesheet.
            openFile.Filter = rbPDF.Checked ? "PDF files (*.pdf)|*.pdf" : "XML files (*.xml)|*.xml";
            if (openFile.ShowDialog(this) == DialogResult.OK)
                txtSource.Text = openFile.FileName;
        }

        private void btXSL_Click(object sender, EventArgs e)
        {
            openFile.InitialDirectory = Program.projectFolder;
            openFile.Title = "Open XSL Stylesheet";
            openFile.Filter = "XSL files (*.xsl;*.xslt)|*.xsl;*.xslt";
            if (openFile.ShowDialog(this) == DialogResult.OK)
                txtXSL.Text = openFile.FileName;
        }

        private void btTarget_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = txtTarget.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtTarget.Text = dialog.SelectedPath;
            }
        }

        private void btConvert_Click(object sender, EventArgs e)
        {
            try
            {
                // File.Exists checks the path again, since the file may have moved after it was
                // picked.
                if (txtSource.Text == "" || !File.Exists(txtSource.Text))
                    throw new ArgumentException("Please, choose the source file.");
                // The stylesheet is required only in XML mode.
                if (rbXML.Checked && (txtXSL.Text == "" || !File.Exists(txtXSL.Text)))
                    throw new ArgumentException("Please, choose the XSL stylesheet.");

                Cursor.Current = Cursors.WaitCursor;
                string result;
                if (rbPDF.Checked)
                    FileConversion.ConvertPDFtoTXT(txtSource.Text, out result);
                else
                    FileConversion.ConvertXMLwithXSL(txtSource.Text, txtXSL.Text, out result);

                // A null result shows as empty text, and line breaks are normalized to CRLF for
                // the TextBox.
                txtResult.Text = (result ?? "").Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                lbNumItems.Text = txtResult.Lines.Length + " lines";
                btSave.Visible = true;
                Cursor.Current = Cursors.Default;
            }
            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nSorry, the file could not be converted.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtTarget.Text == "")
                    throw new ArgumentException("Please, choose the target folder.");
                // The saved text is what the box holds now, including any edits made after
                // conversion.
                string target = TargetFile(txtTarget.Text, txtSource.Text, txtResult.Text);
                RENRENIA.Editor.Save(txtResult.Text, target);
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Name of the converted file: the source's name in the target folder, with the extension of the result
        /// (.html for an HTML page, .xml for other markup, .txt for plain text).
        /// </summary>
        public static string TargetFile(string targetFolder, string sourceFile, string result)
        {
            // Only the start of the result decides the extension, ignoring leading whitespace and
            // case.
            string start = result.TrimStart().ToLower();
            string extension = ".txt";
            if (start.StartsWith("<!doctype html") || start.StartsWith("<html"))
                extension = ".html";
            else if (start.StartsWith("<"))
                extension = ".xml";
            // Example: target "C:\out\", source "C:\docs\report.pdf" and result "Hello" give
            // C:\out\report.txt, while a result starting with "<?xml" would give report.xml.
            // Trailing separators are trimmed so that exactly one backslash joins folder and name.
            return targetFolder.TrimEnd('\\', '/') + "\\" + Path.GetFileNameWithoutExtension(sourceFile) + extension;
        }

        private void btUnwrap_Click(object sender, EventArgs e)
        {
            txtResult.WordWrap = !txtResult.WordWrap;
            // The caption names the next action: with wrapping on, it offers Unwrap.
            btUnwrap.Text = txtResult.WordWrap ? "Unwrap" : "Wrap";
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds the fixed layout; txtResult starts editable and unwrapped, matching btUnwrap's
        /// first caption "Wrap".
        /// </summary>
        private void InitializeComponent()
        {
            rbPDF = new MetroRadioButton();
            rbXML = new MetroRadioButton();
            lbSource = new MetroLabel();
            txtSource = new MetroTextBox();
            btSource = new MetroButton();
            lbXSL = new MetroLabel();
            txtXSL = new MetroTextBox();
            btXSL = new MetroButton();
            lbTarget = new MetroLabel();
            txtTarget = new MetroTextBox();
            btTarget = new MetroButton();
            btConvert = new MetroButton();
            txtResult = new TextBox();
            lbNumItems = new MetroLabel();
            btSave = new MetroButton();
            btUnwrap = new MetroButton();
            btReturn = new MetroButton();
            openFile = new OpenFileDialog();
            SuspendLayout();

            rbPDF.AutoSize = true;
            rbPDF.Location = new Point(23, 70);
            rbPDF.Text = "PDF to TXT";
            rbPDF.Checked = true;
            rbPDF.Name = "rbPDF";
            rbPDF.CheckedChanged += new EventHandler(rbConversion_CheckedChanged);

            rbXML.AutoSize = true;
            rbXML.Location = new Point(160, 70);
            rbXML.Text = "XML with XSL";
            rbXML.Name = "rbXML";

            lbSource.AutoSize = true;
            lbSource.Location = new Point(23, 108);
            lbSource.Text = "Source file";
            txtSource.Location = new Point(130, 105);
            txtSource.Size = new Size(380, 26);
            txtSource.ReadOnly = true;
            txtSource.Name = "txtSource";
            btSource.Location = new Point(520, 105);
            btSource.Size = new Size(80, 26);
            btSource.Text = "Search";
            btSource.Name = "btSource";
            btSource.Click += new EventHandler(btSource_Click);

            lbXSL.AutoSize = true;
            lbXSL.Location = new Point(23, 143);
            lbXSL.Text = "XSL file";
            txtXSL.Location = new Point(130, 140);
            txtXSL.Size = new Size(380, 26);
            txtXSL.ReadOnly = true;
            txtXSL.Name = "txtXSL";
            btXSL.Location = new Point(520, 140);
            btXSL.Size = new Size(80, 26);
            btXSL.Text = "Search";
            btXSL.Name = "btXSL";
            btXSL.Click += new EventHandler(btXSL_Click);

            lbTarget.AutoSize = true;
            lbTarget.Location = new Point(23, 178);
            lbTarget.Text = "Target folder";
            txtTarget.Location = new Point(130, 175);
            txtTarget.Size = new Size(380, 26);
            txtTarget.ReadOnly = true;
            txtTarget.Name = "txtTarget";
            btTarget.Location = new Point(520, 175);
            btTarget.Size = new Size(80, 26);
            btTarget.Text = "Search";
            btTarget.Name = "btTarget";
            btTarget.Click += new EventHandler(btTarget_Click);

            btConvert.Location = new Point(620, 105);
            btConvert.Size = new Size(110, 96);
            btConvert.Text = "Convert";
            btConvert.FontSize = MetroButtonSize.Tall;
            btConvert.Name = "btConvert";
            btConvert.Click += new EventHandler(btConvert_Click);

            txtResult.Location = new Point(23, 215);
            txtResult.Size = new Size(707, 300);
            txtResult.Multiline = true;
            txtResult.ScrollBars = ScrollBars.Both;
            txtResult.WordWrap = false;
            txtResult.Name = "txtResult";

            lbNumItems.AutoSize = true;
            lbNumItems.Location = new Point(23, 528);
            lbNumItems.Name = "lbNumItems";

            btSave.Location = new Point(410, 525);
            btSave.Size = new Size(100, 30);
            btSave.Text = "Save";
            btSave.Name = "btSave";
            btSave.Click += new EventHandler(btSave_Click);

            btUnwrap.Location = new Point(520, 525);
            btUnwrap.Size = new Size(100, 30);
            btUnwrap.Text = "Wrap";
            btUnwrap.Name = "btUnwrap";
            btUnwrap.Click += new EventHandler(btUnwrap_Click);

            btReturn.Location = new Point(630, 525);
            btReturn.Size = new Size(100, 30);
            btReturn.Text = "Close";
            btReturn.Name = "btReturn";
            btReturn.Click += new EventHandler(btReturn_Click);

            ClientSize = new Size(755, 570);
            Controls.AddRange(new Control[] { rbPDF, rbXML, lbSource, txtSource, btSource, lbXSL, txtXSL, btXSL, lbTarget, txtTarget, btTarget, btConvert, txtResult, lbNumItems, btSave, btUnwrap, btReturn });
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FileConvert";
            Text = "File Conversion";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
