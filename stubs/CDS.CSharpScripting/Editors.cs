// Stand-in for CDS.CSharpScripting (not served): the script editor and the output panel, on plain text boxes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CDS.CSharpScripting
{
    /// <summary>
    /// The script editor: a multi-line text box holding the script.
    /// </summary>
    public class CodeEditor : UserControl
    {
        private readonly TextBox textBox = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, WordWrap = false, AcceptsTab = true, AcceptsReturn = true };

        public event EventHandler CDSScriptChanged;

        public CodeEditor()
        {
            Controls.Add(textBox);
            textBox.TextChanged += (sender, e) => CDSScriptChanged?.Invoke(this, EventArgs.Empty);
        }

        public string CDSScript
        {
            get { return textBox.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine); }
            set { textBox.Text = (value ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n"); }
        }

        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; textBox.Font = value; }
        }

        /// <summary>
        /// Takes the namespaces and assemblies of the given types as the script's defaults.
        /// </summary>
        public void CDSInitialize(IEnumerable<Type> defaultNamespaces, IEnumerable<Type> assemblies, Type host)
        {
            ScriptCompiler.DefaultTypes = new List<Type>(defaultNamespaces ?? new Type[0]);
            ScriptCompiler.DefaultTypes.AddRange(assemblies ?? new Type[0]);
        }
    }

    /// <summary>
    /// The output panel: a read-only multi-line text box.
    /// </summary>
    public class OutputPanel : UserControl
    {
        private readonly TextBox textBox = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, BackColor = Color.White };

        public OutputPanel()
        {
            Controls.Add(textBox);
        }

        public string Output => textBox.Text;

        public void CDSClear()
        {
            textBox.Clear();
        }

        public void CDSWrite(string text)
        {
            textBox.AppendText((text ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n"));
        }

        public void CDSWriteLine(string text)
        {
            CDSWrite(text + "\r\n");
        }
    }
}
