/*
 * Hosts a script editor window that works on one editor control, which every instance of this form
 * shares through a static field. The user edits C# text there, opens and saves it as text files,
 * compiles it into a CompiledScript held per form, and runs that result, with compiler messages,
 * console text and exceptions written to the output panel. Any edit clears the compiled result, so
 * Execute needs a fresh Compile after a change. The fields fileName and directoryName hold "-"
 * when no file is known, which sends Save to the Save As dialog. Closing the form moves the shared
 * editor elsewhere so it outlives the form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CDS.CSharpScripting;
using RENRENIA.data;

namespace CSharpScripting
{
    public partial class CodeEditor : Form
    {
        /// <summary>
        /// Stays "-" until a file is opened or saved; Save, Save As and the filename label all test
        /// or show this value.
        /// </summary>
        private string fileName = "-";
        /// <summary>
        /// Same "-" rule; once set it is the starting folder of both file dialogs and, joined with
        /// fileName, the path Save writes to.
        /// </summary>
        private string directoryName = "-";
        /// <summary>
        /// Result of the last Compile; null means nothing has been compiled since the last edit or
        /// since the form started, and Execute refuses to run in that state.
        /// </summary>
        private CompiledScript compiledScript;

        /// <summary>
        /// Initialize the code editor form.
        /// </summary>
        public CodeEditor()
        {
            // Sets the default culture for threads in the process to en-US before the controls are
            // built.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new
                    System.Globalization.CultureInfo("en-US");
            this.InitializeComponent();
        }

        #region Main Event Handlers

        /// <summary>
        /// Creates the shared editor if needed, puts it in this form's panel, and only on first
        /// creation styles it, loads the default script and initializes it; the editor is already
        /// inside the panel when it is docked and selected.
        /// </summary>
        private void CodeEditor_Load(object sender, EventArgs e)
        {
            // Initialize the code editor
            this.Cursor = Cursors.WaitCursor;

            var isFirstUse = this.CreateCodeEditorFirstTimeOnly();

            this.panelCodeEditor.Controls.Add(csharpEditor);

            this.InitialiseCodeEditorFirstTimeOnly(isFirstUse);

            this.Cursor = Cursors.Default;
        }

        private void csharpEditor_CDSScriptChanged(object sender, System.EventArgs e)
        {
            // If the script is edited, the compiled script should be removed
            this.compiledScript = null;
        }

        /// <summary>
        /// Quick save that overwrites the remembered file, or falls back to Save As when no file is
        /// known yet.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            if (this.fileName == "-")
            {
                this.saveToolStripMenuItem.PerformClick();
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Joins folder and name with a backslash, so folder D and name a.txt give D\a.txt.
                string fileFullName = this.directoryName + "\\" + this.fileName;
                // Written as ISO-8859-1, the same encoding the Save As handler uses.
                File.WriteAllText(fileFullName, csharpEditor.CDSScript, Encoding.GetEncoding("iso-8859-1"));

                // The label shows the write time read back from disk, on a 12-hour clock with an
                // AM/PM marker because the format uses hh and tt.
                var dt = File.GetLastWriteTime(fileFullName);
                this.lbFileName.Text = "Filename: " + this.fileName + " [Last time saved: " +
                    dt.ToString("dd-MM-yyyy hh:mm:ss tt") + "]";
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                // The cursor is restored before the message box so a failed write does not leave
                // the wait cursor showing.
                Cursor.Current = Cursors.Default;
                MessageBox.Show
                (
                    "There was an error when saving the script.",
                    "ERROR",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        /// <summary>
        /// Clears the panel, and Compile then writes the counts and messages; the Compile menu item
        /// and F11 also reach this handler.
        /// </summary>
        private void btCompile_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.outputPanel.CDSClear();
            this.Compile();
            this.Cursor = Cursors.Default;
        }

        private void btExecute_Click(object sender, EventArgs e)
        {
            // The script has to be compiled first
            if (this.compiledScript == null)
            {
                MessageBox.Show
                (
                    "You should compile the script before execution.",
                    "WARNING",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );

                return;
            }

            this.Cursor = Cursors.WaitCursor;

            this.outputPanel.CDSClear();
            this.outputPanel.CDSWriteLine("Running the script...");
            this.outputPanel.CDSWriteLine("");

            // Inside the using block, text handed to the hook's callback is appended to the panel
            // with CDSWrite; the hook is disposed when the block ends.
            using (new ConsoleOutputHook(info => { this.outputPanel.CDSWrite(info); }))
            {
                try
                {
                    // Exceptions thrown by the script are caught here, so the summary lines below
                    // are still written and the cursor is restored.
                    ScriptRunner.Run(this.compiledScript, null);
                }
                catch (Exception ex)
                {
                    this.SendExceptionToOutput(this.outputPanel, "Exception caught while running the script", ex);
                }
            }

            // Reached after success and after failure alike, because the catch above takes the
            // script's exceptions.
            this.outputPanel.CDSWriteLine("");
            this.outputPanel.CDSWriteLine("Script run complete.");
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A form's child controls are disposed with the form, so the shared static editor is moved
        /// to the hidden parking form first; otherwise a later CodeEditor would get a disposed
        /// control.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            this.panelCodeEditor.Controls.Remove(csharpEditor);
            csharpEditor.Parent = parkingForm;

            base.OnFormClosing(e);
        }

        #endregion

        #region File menu Event Handlers

        /// <summary>
        /// Forgets the current file, so the next Save opens the Save As dialog, and replaces the
        /// text with the default using block.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.fileName = "-";
            this.directoryName = "-";
            this.lbFileName.Text = "Filename: " + this.fileName;

            csharpEditor.CDSScript = CSharpScripting.Common.getExternalReferences();
            csharpEditor.Select();
        }

        /// <summary>
        /// Reads the chosen file into the editor and only then records its folder and name, so a
        /// failed read keeps the previous file details.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.directoryName != "-")
                {
                    this.openFileDialog.InitialDirectory = this.directoryName;
                }

                // Cleared so the dialog does not prefill a name left from an earlier use.
                this.openFileDialog.FileName = "";

                if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Files.ReadText returns the text through its out parameter; any exception it
                    // throws goes to the catch below.
                    Files.ReadText(this.openFileDialog.FileName, out string text);
                    csharpEditor.CDSScript = text;

                    this.directoryName = Path.GetDirectoryName(this.openFileDialog.FileName);
                    this.fileName = Path.GetFileName(this.openFileDialog.FileName);
                    var lastWriteTime = File.GetLastWriteTime(this.openFileDialog.FileName);
                    this.lbFileName.Text = "Filename: " + this.fileName + " [Last time saved: " +
                      lastWriteTime.ToString("dd-MM-yyyy hh:mm:ss tt") + "]";
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;

                MessageBox.Show
                (
                    "There was an error when opening the script.",
                    "ERROR",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        /// <summary>
        /// Save As: prefills the known folder and name, writes the script, then takes the chosen
        /// path so later quick saves write there.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.directoryName != "-")
                {
                    this.saveFileDialog.InitialDirectory = this.directoryName;
                }

                if (this.fileName != "-")
                {
                    this.saveFileDialog.FileName = this.fileName;
                }
                else
                {
                    this.saveFileDialog.FileName = "";
                }

                if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    File.WriteAllText(this.saveFileDialog.FileName, csharpEditor.CDSScript,
                            Encoding.GetEncoding("iso-8859-1"));

                    this.directoryName = Path.GetDirectoryName(this.saveFileDialog.FileName);
                    this.fileName = Path.GetFileName(this.saveFileDialog.FileName);
                    var lastWriteTime = File.GetLastWriteTime(this.saveFileDialog.FileName);
                    this.lbFileName.Text = "Filename: " + this.fileName + " [Last time saved: " +
                      lastWriteTime.ToString("dd-MM-yyyy hh:mm:ss tt") + "]";
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;

                MessageBox.Show
                (
                    "There was an error when saving the script.",
                    "ERROR",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        /// <summary>
        /// The Compile and Execute menu items call the buttons' handlers, so the F11 and F5
        /// shortcuts behave the same as the buttons.
        /// </summary>
        private void compileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btCompile.PerformClick();
        }

        private void executeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btExecute.PerformClick();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        #endregion

        #region Help menu Event Handlers

        /// <summary>
        /// Opens or brings forward the help window for this library; the caption is the key
        /// viewHelp uses to find a window already open.
        /// </summary>
        private void renreNiaMethodsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.viewHelp("RENRENIA", "Help: RENRENIA methods");
        }

        private void localAIMethodsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.viewHelp("LocalAI", "Help: LocalAI methods");
        }

        /// <summary>
        /// Passes the HTML cover page under the application folder to Process.Start.
        /// </summary>
        private void cBasicsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Process.Start(Application.StartupPath + "\\CSharpBasics\\Cover.html");
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Not modal, and each click creates a new window.
        /// </summary>
        private void codeAssistantToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CodeAssistant assistant = new CodeAssistant();
            assistant.Show();
        }

        /// <summary>
        /// Modal: this form is blocked until the credits window closes.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Credits credits = new Credits();
            credits.ShowDialog();
        }
        #endregion

        #region Other Events Handlers

        /// <summary>
        /// Called from btCompile_Click after the panel is cleared. The progress line is erased by
        /// the CDSClear after the compile returns, so the output that stays starts with the counts,
        /// such as "Detected 2 warning(s), 0 error(s).", followed by each message and a blank line.
        /// </summary>
        private void Compile()
        {
            this.outputPanel.CDSWriteLine("Compiling the script...");
            this.compiledScript = ScriptCompiler.Compile(csharpEditor.CDSScript);
            this.outputPanel.CDSClear();
            this.outputPanel.CDSWrite($"Detected {compiledScript.CompilationOutput.WarningCount} warning(s), ");
            this.outputPanel.CDSWriteLine($"{compiledScript.CompilationOutput.ErrorCount} error(s).");
            this.outputPanel.CDSWriteLine("");

            // Output detailed compilation messages.
            foreach (string message in this.compiledScript.CompilationOutput.Messages)
            {
                this.outputPanel.CDSWriteLine(message);
                this.outputPanel.CDSWriteLine("");
            }

            // Done.
            this.outputPanel.CDSWriteLine("Compilation done.");
        }

        /// <summary>
        /// Returns true only for the call that builds the static editor, which is the first form in
        /// the process to load; later forms get false and reuse the existing control with its
        /// current text.
        /// </summary>
        private bool CreateCodeEditorFirstTimeOnly()
        {
            // Create the code editor first time only
            var firstTimeUse = false;

            if (csharpEditor == null)
            {
                firstTimeUse = true;
                csharpEditor = new CDS.CSharpScripting.CodeEditor();
            }

            return firstTimeUse;
        }

        /// <summary>
        /// Runs the one-time setup only when isFirstUse is true, so a reused editor keeps its text,
        /// styling and event wiring.
        /// </summary>
        private void InitialiseCodeEditorFirstTimeOnly(bool isFirstUse)
        {
            // Set up the compiler
            if (!isFirstUse)
            {
                // If this has been used before (there's other instances), return immediately
                return;
            }

            // If this is the first use, we need to finish setting up the editor
            csharpEditor.BackColor = System.Drawing.Color.White;
            csharpEditor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // Fill docking sizes the control to the panel, so the dock layout replaces the
            // Location and Size set below.
            csharpEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            csharpEditor.Font = new System.Drawing.Font("Consolas", 14F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            csharpEditor.Location = new System.Drawing.Point(15, 27);
            csharpEditor.Name = "csharpEditor";
            csharpEditor.Size = new System.Drawing.Size(1828, 646);
            csharpEditor.TabIndex = 0;
            csharpEditor.CDSScript = CSharpScripting.Common.getExternalReferences();
            csharpEditor.CDSScriptChanged += new EventHandler(csharpEditor_CDSScriptChanged);
            csharpEditor.Select();
            // The same type list from Common is passed as both the default namespaces and the
            // assemblies.
            csharpEditor.CDSInitialize(
                defaultNamespaces: CSharpScripting.Common.NamespaceAndAssemblyTypes,
                assemblies: CSharpScripting.Common.NamespaceAndAssemblyTypes,
                host: null);
        }

        /// <summary>
        /// Writes one line per exception along the InnerException chain, numbered from level; an
        /// outer exception wrapping one inner gives "1 msg: outer text" then "2 msg: inner text".
        /// </summary>
        private void RecursiveSendExceptionMessageToOutput(CDS.CSharpScripting.OutputPanel outputPanel, int level, Exception locException)
        {
            outputPanel.CDSWriteLine($"{level} msg: {locException.Message}");
            if (locException.InnerException != null)
            {
                RecursiveSendExceptionMessageToOutput(outputPanel, level + 1, locException.InnerException);
            }
        }

        /// <summary>
        /// Prints the heading, then the exception chain starting at level 1.
        /// </summary>
        private void SendExceptionToOutput(CDS.CSharpScripting.OutputPanel outputPanel, string msg, Exception locException)
        {
            outputPanel.CDSWriteLine($"{msg}");
            this.RecursiveSendExceptionMessageToOutput(outputPanel, 1, locException);
        }

        /// <summary>
        /// Brings forward the first open form whose caption equals caption. If none matches, it
        /// creates a Help form, sets library before PopulateMethodList and sets the caption so the
        /// next call finds this window.
        /// </summary>
        private void viewHelp(string library, string caption)
        {
            FormCollection fc = Application.OpenForms;
            bool found = false;

            foreach (Form frm in fc)
            {
                if (frm.Text == caption)
                {
                    found = true;
                    frm.Activate();
                    break;
                }
            }

            if (!found)
            {
                Help formHelp = new Help();
                formHelp.library = library;
                formHelp.PopulateMethodList(null);
                formHelp.Text = caption;
                formHelp.Show();
            }
        }

        #endregion

        // Auxiliary properties
        private MenuStrip menu;
        /// <summary>
        /// Holds the shared editor, which CodeEditor_Load adds and OnFormClosing removes.
        /// </summary>
        private Panel panelCodeEditor;
        private ToolStripMenuItem scriptToolStripMenuItem;
        private ToolStripMenuItem taskToolStripMenuItem;
        private ToolStripMenuItem scriptToolStripMenuItem1;
        private ToolStripMenuItem compileToolStripMenuItem;
        private ToolStripMenuItem executeToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private OpenFileDialog openFileDialog;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private SaveFileDialog saveFileDialog;
        private Label lbFileName;
        private Button btSave;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem renreNiaMethodsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem cBasicsToolStripMenuItem;
        private ToolStripMenuItem localAIMethodsToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem codeAssistantToolStripMenuItem;
    }
}
