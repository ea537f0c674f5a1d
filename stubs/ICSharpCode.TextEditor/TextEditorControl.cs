// Stand-in for ICSharpCode.TextEditor (not served): TextEditorControl as a plain multi-line TextBox.
// Text, SaveFile, IsReadOnly and the caret (line/column) work; highlighting, tab width, rulers and line styles are kept but change nothing.
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor
{
    public class TextEditorControl : UserControl
    {
        private readonly TextBox textBox = new TextBox();

        public TextEditorControl()
        {
            textBox.Multiline = true;
            textBox.AcceptsTab = true;
            textBox.AcceptsReturn = true;
            textBox.WordWrap = false;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10);
            textBox.Dock = DockStyle.Fill;
            Controls.Add(textBox);
            Document = new DefaultDocument();
            ActiveTextAreaControl = new TextAreaControl(textBox);
        }

        /// <summary>The document: holds the highlighting strategy (not applied by this editor).</summary>
        public IDocument Document { get; }

        /// <summary>Caret and view of the text area.</summary>
        public TextAreaControl ActiveTextAreaControl { get; }

        /// <summary>Width of a tab in spaces (kept; the text box keeps its own tab width).</summary>
        public int TabIndent { get; set; } = 4;

        public LineViewerStyle LineViewerStyle { get; set; }

        public bool ShowVRuler { get; set; }

        public bool IsReadOnly
        {
            get { return textBox.ReadOnly; }
            set { textBox.ReadOnly = value; }
        }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        /// <summary>Writes the text to a file, UTF-8 without byte order mark.</summary>
        public void SaveFile(string fileName)
        {
            File.WriteAllText(fileName, textBox.Text, new UTF8Encoding(false));
        }
    }

    /// <summary>The text area of the editor: its caret and scrolling.</summary>
    public class TextAreaControl
    {
        private readonly TextBox textBox;

        internal TextAreaControl(TextBox textBox)
        {
            this.textBox = textBox;
            Caret = new Caret(textBox);
        }

        public Caret Caret { get; }

        /// <summary>Scrolls the text so that the given line (0-based) is in view.</summary>
        public void CenterViewOn(int line, int treshold)
        {
            Caret.Line = line;
            textBox.ScrollToCaret();
        }
    }

    /// <summary>Caret of the editor, by line and column (both 0-based).</summary>
    public class Caret
    {
        private readonly TextBox textBox;

        internal Caret(TextBox textBox)
        {
            this.textBox = textBox;
        }

        public int Line
        {
            get { return LineOf(textBox.SelectionStart); }
            set { MoveTo(value, 0); }
        }

        public int Column
        {
            get { return textBox.SelectionStart - LineStart(Line); }
            set { MoveTo(Line, value); }
        }

        private void MoveTo(int line, int column)
        {
            int start = LineStart(line);
            int end = textBox.Text.IndexOf('\n', start);
            if (end < 0) end = textBox.TextLength;
            if (end > start && textBox.Text[end - 1] == '\r') end--;
            textBox.Select(start + Math.Max(0, Math.Min(column, end - start)), 0);
        }

        private int LineStart(int line)
        {
            string text = textBox.Text;
            int start = 0;
            for (int i = 0; i < line; i++)
            {
                int next = text.IndexOf('\n', start);
                if (next < 0) break;
                start = next + 1;
            }
            return start;
        }

        private int LineOf(int position)
        {
            string text = textBox.Text;
            int line = 0;
            for (int i = 0; i < position && i < text.Length; i++)
            {
                if (text[i] == '\n') line++;
            }
            return line;
        }
    }
}
