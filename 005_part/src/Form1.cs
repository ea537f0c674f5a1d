/*
 * Runs a four-tab XML tool: editing and checking the well-formedness of XML and XSL text, running
 * XPath queries on a file and showing the matches as a tree, and applying a stylesheet to one file
 * or to every *.xml file under a folder. Files come in through ReadText and go out through
 * SaveText, both in ISO-8859-1, and EncodeTXT with needsConversion can turn text holding UTF-8
 * byte sequences back into single characters. One OpenFileDialog and one SaveFileDialog serve
 * every tab, so each handler resets Filter, InitialDirectory and FileName before showing them. The
 * path text boxes hold the state: Save writes to the path in its box, and the XPath and transform
 * tabs read their files only when a query or run starts.
 */
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Windows.Forms;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Document;
using System.Linq;

namespace XmlVisualizer
{
    public partial class XML : Form
    {
        /// <summary>
        /// Start folder for the open and save dialogs when the matching path box is empty, and for
        /// the folder browser in multiple mode.
        /// </summary>
        private string ruta = Program.projectFolder;
        /// <summary>
        /// Folder the Examples links open in, even when a file is already loaded; Path.Combine
        /// appends the subfolder name, with a trailing backslash, to Program.appDirectory.
        /// </summary>
        private string exampleDirectory = Path.Combine(Program.appDirectory, "examples\\");
        /// <summary>
        /// Shared by the XPath tab: each query reloads it from disk, and LoadXmlFile reloads the
        /// same instance, so it always holds the file loaded last.
        /// </summary>
        private XmlDocument _xmlDoc = new XmlDocument();

        public XML()
        {
            // Must come first, because it creates every control the lines below configure;
            // touching them earlier would throw NullReferenceException.
            InitializeComponent();

            // XML
            XMLEditorControl.TabIndent = 3;
            XMLEditorControl.Document.HighlightingStrategy = HighlightingManager.Manager.FindHighlighter("XML");

            // XSL
            XSLEditorControl.TabIndent = 3;
            // The XSL editor gets the same XML highlighter because a stylesheet is XML text.
            XSLEditorControl.Document.HighlightingStrategy = HighlightingManager.Manager.FindHighlighter("XML");

            // The order of these items fixes their indexes, and both btAplicar and
            // btSaveXSLTransform lowercase the chosen item, so "HTML" reaches their checks as
            // "html".
            outputTypes.Items.Add("TXT");
            outputTypes.Items.Add("CSV");
            outputTypes.Items.Add("XML");
            outputTypes.Items.Add("HTML");
            // Index 0 makes TXT the default, so SelectedItem has a value from the start.
            outputTypes.SelectedIndex = 0;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // Application.Exit ends the message loop and closes every open form, including Help
            // windows opened without blocking.
            Application.Exit();
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help help = new Help();
            // Show(this) keeps the help window modeless and owned by this form, so the user can
            // keep working while it is open.
            help.Show(this);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Credits credits = new Credits();
            // ShowDialog blocks this form until the credits window closes.
            credits.ShowDialog(this);
        }

        private void selectXMLFileButton_Click(object sender, EventArgs e)
        {
            // Passing false keeps the folder of the file already loaded, if there is one.
            OpenFile1(ruta, false);
        }

        private void btExamples1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passing true forces exampleDirectory even when a file is loaded.
            OpenFile1(exampleDirectory, true);
        }

        private void newFileXmlButton_Click(object sender, EventArgs e)
        {
            // Replaces the editor text with a skeleton document; XMLFileTextBox keeps any earlier
            // path.
            XMLEditorControl.Text = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + "\r\n<root>\r\n\t\r\n</root>\r\n";
            XMLEditorControl.Refresh();
            // Save writes to the path in XMLFileTextBox, which may still name the previously
            // loaded file, so it is hidden until Save as gives the new text a path.
            saveEditButton1.Visible = false;
            // The panel starts hidden and is shown once the editor has content.
            panelEditor1.Visible = true;
        }

        private void saveEditButton1_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Writes to the shown path; the button is visible only after opening a file or
                // using Save as, both of which set that path first.
                XMLEditorControl.SaveFile(XMLFileTextBox.Text);
                Cursor.Current = Cursors.Default;
                MessageBox.Show("The XML document has been correctly saved.", "Information", MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Any failure, such as an unwritable path, is reported here and leaves the editor
                // text untouched.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void saveAsEditButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is shared with the other tabs, so its filter is set again on every
                // use.
                saveFileDialog.Filter = "XML files|*.xml";
                // With a current file, the dialog opens on its folder and suggests its name; for
                // example, "C:\data\a.xml" gives folder "C:\data" and name "a.xml".
                if (XMLFileTextBox.Text.Trim().Length > 0)
                {
                    saveFileDialog.InitialDirectory = Path.GetDirectoryName(XMLFileTextBox.Text);
                    saveFileDialog.FileName = Path.GetFileName(XMLFileTextBox.Text);
                }
                else
                {
                    saveFileDialog.InitialDirectory = ruta;
                    // Clearing FileName stops the shared dialog from suggesting a name left over
                    // from another tab.
                    saveFileDialog.FileName = "";
                }
                if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string fileName = saveFileDialog.FileName;
                    XMLEditorControl.SaveFile(fileName);
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("The XML document has been correctly saved.", "Information", MessageBoxButtons.OK,
                                   MessageBoxIcon.Asterisk);
                    // The chosen path becomes the current one, so a later Save writes there too.
                    XMLFileTextBox.Text = fileName;
                    saveEditButton1.Visible = true;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void validateButton1_Click(object sender, EventArgs e)
        {
            // ValidateXMLDocument shows its own error messages, so only the success message is
            // needed here.
            if (ValidateXMLDocument())
            {
                MessageBox.Show("The XML document has been successfully validated.", "Information",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Loads an XML or text file into the XML editor. The dialog starts in defaultDirectory
        /// when examples is true or no file is loaded yet, and otherwise in the current file's
        /// folder.
        /// </summary>
        private void OpenFile1(string defaultDirectory, bool examples)
        {
            try
            {
                if (examples || XMLFileTextBox.Text == "")
                {
                    openFileDialog.InitialDirectory = defaultDirectory;
                }
                else
                {
                    string initialDir = Path.GetDirectoryName(XMLFileTextBox.Text);
                    openFileDialog.InitialDirectory = initialDir;
                }
                openFileDialog.Filter = "XML files|*.xml|TXT files|*.txt";
                // Cleared so the shared dialog does not preselect a file chosen on another tab.
                openFileDialog.FileName = "";
                if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string textoInput;
                    // ReadText decodes the file, puts a CRLF at the end of each line and may
                    // re-decode UTF-8 sequences.
                    ReadText(openFileDialog.FileName, out textoInput);
                    XMLEditorControl.Text = textoInput;
                    XMLFileTextBox.Text = openFileDialog.FileName;
                    // A path is now known, so Save can be offered alongside Save as.
                    saveEditButton1.Visible = true;
                    panelEditor1.Visible = true;
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Errors from ReadText, such as a missing or locked file, end up here; the editor
                // and path keep their old values because they are assigned only after the read
                // succeeds.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks only well-formedness: LoadXml parses the text without any schema. It returns
        /// false after showing the error, and for an XmlException it also moves the caret to the
        /// reported spot.
        /// </summary>
        public bool ValidateXMLDocument()
        {
            bool valid = true;
            XmlDocument doc = new XmlDocument();
            try
            {
                // Parses the current editor text, not the file on disk, so unsaved edits are what
                // gets checked.
                doc.LoadXml(XMLEditorControl.Text);
            }
            catch (XmlException exc)
            {
                valid = false;
                MessageBox.Show(exc.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                int linea = exc.LineNumber;
                int columna = exc.LinePosition;
                XMLEditorControl.ActiveTextAreaControl.Caret.Line = linea - 1;
                XMLEditorControl.ActiveTextAreaControl.Caret.Column = columna - 1;
                // CenterViewOn scrolls the faulty line into view, and Focus makes the caret
                // visible there.
                XMLEditorControl.ActiveTextAreaControl.CenterViewOn(linea - 1, 0);
                XMLEditorControl.Focus();
            }
            catch (Exception exc)
            {
                // Other exceptions give only a message, because they carry no position.
                valid = false;
                MessageBox.Show(exc.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return valid;
        }

        /* XPath */
        private void btAbrirXml2_Click(object sender, EventArgs e)
        {
            try
            {
                // The first pick starts in ruta; after that, the dialog starts in the folder of
                // the last chosen file.
                if (XMLFileTextBox2.Text == "")
                {
                    openFileDialog.InitialDirectory = ruta;
                }
                else
                {
                    string initialDir = Path.GetDirectoryName(XMLFileTextBox2.Text);
                    openFileDialog.InitialDirectory = initialDir;
                }
                openFileDialog.Filter = "XML files|*.xml|TXT files|*.txt";
                openFileDialog.FileName = "";
                if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Only the path is stored; the file is read when the query runs, so its
                    // contents at that moment are used.
                    XMLFileTextBox2.Text = openFileDialog.FileName;
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the XPath expression against the file named in XMLFileTextBox2 and lists every
        /// match under a single root node in treeResult. It does nothing if either box is blank or
        /// holds only whitespace.
        /// </summary>
        private void applyXpathButton_Click(object sender, EventArgs e)
        {
            if (XMLFileTextBox2.Text.Trim().Length == 0 || XPathFileTextBox.Text.Trim().Length == 0)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // BeginUpdate stops redrawing while nodes are added; EndUpdate sits in finally, so the
            // tree repaints even after an error.
            treeResult.BeginUpdate();
            // Old results are cleared before loading, so a failed query leaves the tree empty.
            treeResult.Nodes.Clear();
            try
            {
                // FileShare.Read lets other programs keep reading the file, and the stream closes
                // after Load, so _xmlDoc holds no lock on the file.
                using (var stream = File.Open(XMLFileTextBox2.Text, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (var reader = new XmlTextReader(stream))
                    {
                        // Load replaces whatever _xmlDoc held before.
                        _xmlDoc.Load(reader);
                    }
                }
                // With no namespace manager, a prefixed name in the expression raises
                // XPathException, as does bad syntax; both are caught below.
                XmlNodeList xNodeList = _xmlDoc.SelectNodes(XPathFileTextBox.Text);
                // For example, "//missing" on a file without such elements gives a count of 0: the
                // message appears and the tree stays empty.
                if (xNodeList.Count == 0)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("The XPath query returned no result.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // A made-up root labelled with a declaration; GetTreeViewNodesText skips this
                    // level when the tree is saved.
                    TreeNode rootNode = new TreeNode("<?xml version=\"1.0\"?>");
                    treeResult.Nodes.Add(rootNode);
                    for (int i = 0; i < xNodeList.Count; i++)
                    {
                        // Matches are added in document order, and an element match brings along
                        // its whole subtree.
                        Xml2Tree(rootNode, xNodeList[i]);
                    }
                    // Expand opens only the first level under the root, unlike FillXmlDocument,
                    // which uses ExpandAll.
                    rootNode.Expand();
                    treeResult.Visible = true;
                    // Save as is offered only once a tree exists.
                    saveAsEditButton3.Visible = true;
                }
            }
            catch (XPathException ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error in the XPath query: " + ex.Message);
            }
            catch (XsltException exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                treeResult.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds a text form of xNode under tNode, recursing into the children of elements. An
        /// element produces two siblings under tNode: an opening-tag node that holds its children,
        /// then a closing-tag node. For example, &lt;a x="1"&gt;hi&lt;/a&gt; under P gives P -&gt;
        /// "&lt;a x="1"&gt;" (with child "hi") followed by "&lt;/a&gt;".
        /// </summary>
        private void Xml2Tree(TreeNode tNode, XmlNode xNode)
        {
            XmlNodeType xType = xNode.NodeType;
            switch (xType)
            {
                case XmlNodeType.Element:
                    {
                        TreeNode eNode = new TreeNode("<" + xNode.Name);
                        eNode.ForeColor = System.Drawing.Color.RoyalBlue;
                        // Each element node gets its own Font instance.
                        System.Drawing.Font currentFont = new System.Drawing.Font("Tahoma", 14);
                        eNode.NodeFont = currentFont;
                        
                        tNode.Nodes.Add(eNode);

                        if (xNode.Attributes.Count > 0)
                        {
                            for (int i = 0; i < xNode.Attributes.Count; i++)
                            {
                                // Attributes are appended in document order with their values
                                // inserted as-is, with no escaping.
                                eNode.Text += " " + xNode.Attributes[i].Name + "=" + "\"" + xNode.Attributes[i].Value + "\"";
                            }
                        }

                        // The closing bracket goes on only after all attributes, so the label
                        // reads as a full opening tag.
                        eNode.Text += ">";

                        if (xNode.HasChildNodes)
                        {
                            for (int i = 0; i < xNode.ChildNodes.Count; i++)
                            {
                                // The recursion depth equals the element nesting depth of the
                                // matched node.
                                Xml2Tree(eNode, xNode.ChildNodes[i]);
                            }
                        }

                        // Added to tNode rather than eNode, so the closing tag sits level with its
                        // opening tag instead of inside it.
                        TreeNode nuevoNodo = new TreeNode("</" + xNode.Name + ">");
                        tNode.Nodes.Add(nuevoNodo);
                        break;
                    }
                case XmlNodeType.Text:
                    {
                        // A text node shows its raw value, in red.
                        TreeNode nuevoNodo = new TreeNode(xNode.Value);
                        nuevoNodo.ForeColor = System.Drawing.Color.Red;
                        System.Drawing.Font currentFont = new System.Drawing.Font("Tahoma", 14);
                        nuevoNodo.NodeFont = currentFont;
                        tNode.Nodes.Add(nuevoNodo);
                        break;
                    }
                case XmlNodeType.Document:
                    {
                        // A match on the document node, for example from "/", rebuilds the whole
                        // tree: LoadXmlFile reloads the file, and FillXmlDocument clears every
                        // node before drawing from the document element, so nothing is added under
                        // tNode.
                        LoadXmlFile();
                        break;
                    }
                case XmlNodeType.Attribute:
                    {
                        // For an attribute match, only the value is shown, without the attribute
                        // name.
                        TreeNode nuevoNodo = new TreeNode(xNode.Value);
                        tNode.Nodes.Add(nuevoNodo);
                        break;
                    }
                // CDATA sections, entity references, entities, processing instructions and
                // comments produce no tree node, so they and their content are left out.
                case XmlNodeType.CDATA:
                    {
                        break;
                    }
                case XmlNodeType.EntityReference:
                    {
                        break;
                    }
                case XmlNodeType.Entity:
                    {
                        break;
                    }
                case XmlNodeType.ProcessingInstruction:
                    {
                        break;
                    }
                case XmlNodeType.Comment:
                    {
                        break;
                    }                   
                // Any other node type, such as whitespace, is dropped as well.
                default:
                    break;
            }
        }

        private void LoadXmlFile()
        {
            // Reloads from the path in XMLFileTextBox2 into the shared _xmlDoc, then draws the
            // whole document.
            _xmlDoc.Load(XMLFileTextBox2.Text);
            FillXmlDocument(_xmlDoc);
        }

        /// <summary>
        /// Clears the tree, adds the made-up root and draws the document element with all its
        /// descendants. The parameter hides the field of the same name, and its only caller passes
        /// that field.
        /// </summary>
        private void FillXmlDocument(XmlDocument _xmlDoc)
        {
            treeResult.BeginUpdate();
            treeResult.Nodes.Clear();
            XmlNode xNode = _xmlDoc.DocumentElement;
            TreeNode rootNode = new TreeNode("<?xml version=\"1.0\"?>");
            treeResult.Nodes.Add(rootNode);
            Xml2Tree(rootNode, xNode);
            treeResult.EndUpdate();
            // ExpandAll opens every level, so the full document is visible at once.
            rootNode.ExpandAll();
        }

        private void saveAsEditButton3_Click(object sender, EventArgs e)
        {
            try
            {
                saveFileDialog.Filter = "TXT files|*.txt";
                // Starts in the folder of the queried XML file.
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(XMLFileTextBox2.Text);
                if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string fileName = saveFileDialog.FileName;
                    string treeViewContent = ConvertTreeViewToString(treeResult);
                    // Nothing is written when the tree text is only whitespace, for example when
                    // the tree holds nothing but the root node.
                    if (treeViewContent.Trim().Length > 0)
                    {
                        // SaveText drops blank lines and writes ISO-8859-1.
                        SaveText(treeViewContent, fileName);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("The output of the XPath query has been correctly saved.", "Information", MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string ConvertTreeViewToString(TreeView treeView)
        {
            StringBuilder sb = new StringBuilder();
            // Produces one line per node, depth first, indented with tabs.
            GetTreeViewNodesText(treeView.Nodes, sb);
            return sb.ToString();
        }

        /// <summary>
        /// Visits every node depth first, collapsed ones included. Level 0, the made-up root, is
        /// not written, but its children are; a node at level n is written after n-1 tabs. For
        /// example, root -&gt; "&lt;a&gt;" -&gt; "hi" gives "&lt;a&gt;" with no tab, then "\thi".
        /// </summary>
        private void GetTreeViewNodesText(TreeNodeCollection nodesInCurrentLevel, StringBuilder sb, int level = 0)
        {
            foreach(TreeNode treeNode in nodesInCurrentLevel)
            {
                if (level > 0)
                {
                    sb.Append(new string('\t', level - 1));
                    sb.AppendLine(treeNode.Text);
                }
                // The recursion runs for every node, whether or not that node's own text was
                // written.
                GetTreeViewNodesText(treeNode.Nodes, sb, level + 1);
            }
        }
        /* XPath */

        private void SelectXSLFileButton_Click(object sender, EventArgs e)
        {
            // Passing false keeps the folder of the XSL file already loaded, if any.
            OpenFile2(ruta, false);
        }

        private void btExamples2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passing true forces exampleDirectory.
            OpenFile2(exampleDirectory, true);
        }

        private void newFileXSLButton_Click(object sender, EventArgs e)
        {
            // Starts the XSL editor with an empty stylesheet, version 1.0, in the XSLT namespace.
            // XSLFileTextBox keeps any earlier path, so Save is hidden here for the same reason as
            // in the XML tab.
            XSLEditorControl.Text = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + "\r\n<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">\r\n\t\r\n</xsl:stylesheet>\r\n";
            XSLEditorControl.Refresh();
            saveEditButton2.Visible = false;
            panelEditor2.Visible = true;
        }

        private void validateButton2_Click(object sender, EventArgs e)
        {
            // ValidateXSLDocument reports its own errors, so only success is shown here.
            if (ValidateXSLDocument())
            {
                MessageBox.Show("The XSL document has been successfully validated.", "Information",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Works like OpenFile1, but for the XSL editor and XSLFileTextBox, with an XSL/TXT filter.
        /// </summary>
        private void OpenFile2(string defaultDirectory, bool examples)
        {
            try
            {
                if (examples || XSLFileTextBox.Text == "")
                {
                    openFileDialog.InitialDirectory = defaultDirectory;
                }
                else
                {
                    string initialDir = Path.GetDirectoryName(XSLFileTextBox.Text);
                    openFileDialog.InitialDirectory = initialDir;
                }
                openFileDialog.Filter = "XSL files|*.xsl|TXT files|*.txt";
                openFileDialog.FileName = "";
                if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string textoInput;
                    ReadText(openFileDialog.FileName, out textoInput);
                    XSLEditorControl.Text = textoInput;
                    XSLFileTextBox.Text = openFileDialog.FileName;
                    saveEditButton2.Visible =  true;
                    panelEditor2.Visible = true;
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks only that the text is well-formed XML; the stylesheet is not compiled here, so
        /// XSLT errors show up only when a transform runs.
        /// </summary>
        public bool ValidateXSLDocument()
        {
            bool valid = true;
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(XSLEditorControl.Text);
            }
            catch (XmlException exc)
            {
                valid = false;
                MessageBox.Show(exc.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                int linea = exc.LineNumber;
                int columna = exc.LinePosition;
                // Turns the 1-based line and position from the exception into 0-based caret
                // values, as in ValidateXMLDocument.
                XSLEditorControl.ActiveTextAreaControl.Caret.Line = linea - 1;
                XSLEditorControl.ActiveTextAreaControl.Caret.Column = columna - 1;
                XSLEditorControl.ActiveTextAreaControl.CenterViewOn(linea - 1, 0);
                XSLEditorControl.Focus();
                
            }
            catch (Exception exc)
            {
                valid = false;
                MessageBox.Show(exc.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return valid;
        }

        private void saveEditButton2_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Reachable only when Save is visible, which open and Save as arrange only after
                // XSLFileTextBox holds a path.
                XSLEditorControl.SaveFile(XSLFileTextBox.Text);
                Cursor.Current = Cursors.Default;
                MessageBox.Show("The XSL document has been correctly saved.", "Information", MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void saveAsEditButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // The filter is reset because the dialog is shared.
                saveFileDialog.Filter = "XSL files|*.xsl";
                if (XSLFileTextBox.Text.Trim().Length > 0)
                {
                    saveFileDialog.InitialDirectory = Path.GetDirectoryName(XSLFileTextBox.Text);
                    saveFileDialog.FileName = Path.GetFileName(XSLFileTextBox.Text);
                }
                else
                {
                    saveFileDialog.InitialDirectory = ruta;
                    saveFileDialog.FileName = "";
                }
                if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string fileName = saveFileDialog.FileName;
                    XSLEditorControl.SaveFile(fileName);
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("The XSL document has been correctly saved.", "Information", MessageBoxButtons.OK,
                                   MessageBoxIcon.Asterisk);
                    // The chosen path becomes current, so later Saves go there.
                    XSLFileTextBox.Text = fileName;
                    saveEditButton2.Visible =  true;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btAbrirXml_Click(object sender, EventArgs e)
        {
            // Fills the transform tab's XML box, which holds a file path in single mode and a
            // folder path in multiple mode.
            OpenFile3(ruta, false);
        }

        private void btExamples3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenFile3(exampleDirectory, true);
        }

        private void btAbrirXsl_Click(object sender, EventArgs e)
        {
            // Fills the stylesheet path for the transform tab.
            OpenFile4(ruta, false);
        }

        private void btExamples4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenFile4(exampleDirectory, true);
        }

        /// <summary>
        /// Applies the stylesheet to one file, or to every *.xml file under a folder, and shows the
        /// result as HTML in the browser or as plain text. fileName follows the input being
        /// processed, so the error message can name the file that failed.
        /// </summary>
        private void btAplicar_Click(object sender, EventArgs e)
        {
            string fileName = "";
            try
            {
                // Returns silently when either path is blank, before the cursor or any visibility
                // changes.
                if (txtXSLFile.Text.Trim().Length == 0 || txtXML.Text.Trim().Length == 0)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                // Old output is hidden first, so a failed run does not leave earlier results on
                // screen.
                txtTransformResult.Visible = false;
                htmlTransformResult.Visible = false;
                btSaveXSLTransform.Visible = false;

                // Lowercased so it can be compared with "html" below.
                string typeOutput = outputTypes.SelectedItem.ToString().ToLower();
                string dataAprox = "";
                if (rbSingle.Checked)
                {
                    fileName = Path.GetFileName(txtXML.Text);
                    dataAprox = applyXSLTransformation(txtXML.Text, txtXSLFile.Text);
                }
                else if (rbMultiple.Checked)
                {
                    // AllDirectories also searches every subfolder of the chosen folder.
                    string[] files = Directory.GetFiles(txtXML.Text, "*.xml", SearchOption.AllDirectories);
                    if (files.Length > 0)
                    {
                        StringBuilder sBuilder = new StringBuilder();
                        for (int i = 0; i < files.Length; i++)
                        {
                            fileName = Path.GetFileName(files[i]);
                            // Each output is split on CRLF or LF into non-empty lines, so blank
                            // lines disappear.
                            string[] file = applyXSLTransformation(files[i], txtXSLFile.Text).Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                            
                            if (file.Length > 0)
                            {
                                // Only the first file keeps its first line; every file then drops
                                // its first line. For example, outputs [h, a1, a2] and [h, b1]
                                // combine into h, a1, a2, b1.
                                if (i == 0)
                                {
                                    sBuilder.AppendLine(file[0]);
                                }
                                file = file.Skip(1).ToArray();
                                // The remaining lines are joined with Environment.NewLine, and
                                // AppendLine ends each file's block.
                                sBuilder.AppendLine(String.Join(Environment.NewLine, file));
                            }
                        }
                        dataAprox = sBuilder.ToString();
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("No XML file has been found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // Reached with an empty string when the single output is empty, when no file was
                // found, or when every output had no lines.
                if (dataAprox == "")
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("The XSL operation returned no result.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // EncodeTXT turns every line end into CRLF and may re-decode UTF-8 sequences
                    // before the text is shown.
                    EncodeTXT(dataAprox, out dataAprox);
                    if (typeOutput == "html")
                    {
                        // Gives the browser a first document; OpenNew(true) then starts a fresh
                        // one, and Write fills it with the result.
                        this.htmlTransformResult.DocumentText = "0";
                        this.htmlTransformResult.Document.OpenNew(true);
                        this.htmlTransformResult.Document.Write(dataAprox);
                        this.htmlTransformResult.Refresh();
                        this.htmlTransformResult.Visible = true;
                    }
                    else
                    {
                        // TXT, CSV and XML output all appear as plain text in the read-only box.
                        txtTransformResult.Text = dataAprox;
                        txtTransformResult.Visible = true;
                    }
                    btSaveXSLTransform.Visible = true;
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // fileName is empty if the failure came before any input file was processed.
                MessageBox.Show("File: " + fileName + "\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void rbDocs_CheckedChanged(object sender, EventArgs e) {
            // Switching between single and multiple hides the old output; txtXML keeps its current
            // path.
            txtTransformResult.Visible = false;
            htmlTransformResult.Visible = false;
            btSaveXSLTransform.Visible = false;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clears both paths and the output; the radio buttons and the output type stay as they
            // are.
            txtXML.Clear();
            txtXSLFile.Clear();
            txtTransformResult.Text = "";
            htmlTransformResult.Navigate("");
            txtTransformResult.Visible = false;
            htmlTransformResult.Visible = false;
            btSaveXSLTransform.Visible = false;
        }

        private void btSaveXSLTransform_Click(object sender, EventArgs e)
        {
            try
            {
                string docTransformado = "";
                // Always starts in ruta, whatever folder the inputs came from.
                saveFileDialog.InitialDirectory = ruta;
                string typeOutput = outputTypes.SelectedItem.ToString().ToLower();
                // Builds the filter from the output type; for example, "csv" gives "CSV
                // files|*.csv".
                saveFileDialog.Filter = typeOutput.ToUpper() + " files|*." + typeOutput;

                if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    if (typeOutput == "html")
                    {
                        // For HTML, the browser's current DocumentText is saved rather than the
                        // text box.
                        docTransformado = this.htmlTransformResult.DocumentText;
                    }
                    else
                    {
                        docTransformado = txtTransformResult.Text;
                    }
                    string fileName = saveFileDialog.FileName;
                    if (fileName.Trim().Length > 0)
                    {
                        // SaveText drops blank lines and writes ISO-8859-1.
                        SaveText(docTransformado, fileName);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("The " + typeOutput.ToUpper() + " document has been correctly saved.", "Information", MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Compiles XSLfile and runs it on XMLfile, returning the output as a string. The
        /// stylesheet is compiled again on every call, so multiple mode compiles it once per input
        /// file.
        /// </summary>
        private string applyXSLTransformation(string XMLfile, string XSLfile)
        {
            // Workaround to avoid inline encoding
            string result = "";
            using (var ms = new MemoryStream())
            {
                XsltSettings s = new XsltSettings();
                // Lets the stylesheet call document() to load other XML; XmlUrlResolver resolves
                // those URIs along with xsl:include and xsl:import.
                s.EnableDocumentFunction = true;
                XslCompiledTransform xslt_ = new XslCompiledTransform();
                xslt_.Load(XSLfile, s, new XmlUrlResolver());
                // With a null argument list, no xsl:param values are passed; the output bytes go
                // into the memory stream.
                xslt_.Transform(XMLfile, null, ms);
                // Rewinds the stream so the reader starts from the first output byte.
                ms.Position = 0;

                // ISO-8859-1 maps every byte to exactly one character, so any byte sequence is
                // read without loss; StreamReader still switches encoding if the stream starts
                // with a byte order mark, because it checks for one by default.
                using (var reader = new StreamReader(ms, Encoding.GetEncoding("iso-8859-1")))
                {
                    result = reader.ReadToEnd();
                }
            }
            return result;
        }

        /// <summary>
        /// Sets the transform tab's XML input. In single mode it picks one file, starting in
        /// defaultDirectory when examples is true or the box is empty; in multiple mode it picks a
        /// folder, and the examples flag is not used.
        /// </summary>
        private void OpenFile3(string defaultDirectory, bool examples)
        {
            try
            {
                if (rbSingle.Checked)
                {
                    if (examples || txtXML.Text == "")
                    {
                        openFileDialog.InitialDirectory = defaultDirectory;
                    }
                    else
                    {
                        string initialDir = Path.GetDirectoryName(txtXML.Text);
                        openFileDialog.InitialDirectory = initialDir;
                    }
                    openFileDialog.Filter = "XML files|*.xml|TXT files|*.txt";
                    openFileDialog.FileName = "";
                    if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        txtXML.Text = openFileDialog.FileName;
                        Cursor.Current = Cursors.Default;
                    }
                }
                else if (rbMultiple.Checked)
                {
                    // Multiple mode starts the folder browser at the previous folder, or at ruta
                    // when nothing is chosen yet.
                    if (txtXML.Text == "")
                    {
                        folderBrowser.SelectedPath = ruta;
                    }
                    else
                    {
                        // The box may still hold a file path left from single mode; it is passed
                        // to the folder browser as it is.
                        folderBrowser.SelectedPath = txtXML.Text;
                    }
                    if (this.folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        // It gets all XML files from the directory in the above function
                        txtXML.Text = folderBrowser.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Picks the stylesheet for the transform tab, starting in defaultDirectory when examples
        /// is true or the box is empty, and otherwise in the current file's folder.
        /// </summary>
        private void OpenFile4(string defaultDirectory, bool examples)
        {
            try
            {
                if (examples || txtXSLFile.Text == "")
                {
                    openFileDialog.InitialDirectory = defaultDirectory;
                }
                else
                {
                    string initialDir = Path.GetDirectoryName(txtXSLFile.Text);
                    openFileDialog.InitialDirectory = initialDir;
                }
                openFileDialog.Filter = "XSL files|*.xsl|TXT files|*.txt";
                openFileDialog.FileName = "";
                if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    txtXSLFile.Text = openFileDialog.FileName;
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the text with every line end as CRLF, for example "a\nb\r" becomes "a\r\nb\r\n".
        /// When needsConversion is true, it also turns the text into ISO-8859-1 bytes and decodes
        /// those bytes as UTF-8.
        /// </summary>
        private void EncodeTXT(string text, out string result)
        {
            // Normalize line delimiters so they don't distort character offsets in the doc
            text = Regex.Replace(text, @"\r\n|\n\r|\n|\r", "\r\n");

            // Most text needs no conversion and is returned with only its line ends changed.
            if (!needsConversion(text))
            {
                result = text;
                return;
            }
            
            // Each ISO-8859-1 character becomes exactly one byte, so two characters that came from
            // one 2-byte UTF-8 sequence decode back into a single character.
            byte[] bytes = Encoding.GetEncoding("iso-8859-1").GetBytes(text);
            result = Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Returns true only when two things hold: the ISO-8859-1 and UTF-8 byte counts differ,
        /// which happens as soon as any character above U+007F appears, and the pattern finds 'Ã'
        /// followed by one of the listed characters. For example, "café" gives 4 and 5 bytes, but
        /// it has no such pair, so the result is false.
        /// </summary>
        private bool needsConversion(string input)
        {
            bool needsConversion = false;
            // A character outside ISO-8859-1 still counts as one byte here, because the encoder
            // substitutes '?' for it.
            int len1 = Encoding.GetEncoding("iso-8859-1").GetByteCount(input);
            int len2 = Encoding.UTF8.GetByteCount(input);
            if (len1 != len2 && Regex.Match(input, "Ã[¡©\u00AD³º¨¬²¹¢ª®´»¤«¯¶¼±§]").Success)
            {
                needsConversion = true;
            }
            return needsConversion;
        }

        /// <summary>
        /// Reads the whole file as ISO-8859-1, one character per byte, then passes it through
        /// EncodeTXT.
        /// </summary>
        private void ReadText(string fileName, out string text)
        {
            string line = null;
            StringBuilder sb = new StringBuilder();
            // FileShare.Read lets other readers keep the file open while it is read.
            using (FileStream f2 = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (StreamReader reader = new StreamReader(f2, Encoding.GetEncoding("iso-8859-1")))
            {
                // ReadLine accepts CR, LF or CRLF, and AppendLine ends every line, the last one
                // included, with Environment.NewLine; for example, "a\nb" becomes "a\r\nb\r\n".
                while ((line = reader.ReadLine()) != null)
                {
                    sb.AppendLine(line);
                }
            }

            text = sb.ToString();
            // EncodeTXT may re-decode UTF-8 sequences that the byte-per-character read split
            // apart.
            EncodeTXT(text, out text);
        }

        // ANSI Text mode
        private void SaveText(string text, string fileName)
        {
            // FileMode.Create replaces any existing file at that path.
            using (FileStream f2 = new FileStream(fileName, FileMode.Create))
            using (StreamWriter writer = new StreamWriter(f2, Encoding.GetEncoding("iso-8859-1")))
            {
                // Blank lines are dropped, and WriteLine ends each line; for example, "a\n\nb" is
                // written as "a\r\nb\r\n". Characters that ISO-8859-1 cannot hold are written as
                // '?'.
                string[] lineArray = text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string line in lineArray)
                {
                    writer.WriteLine(line);
                }
            }
        }
    }
}
