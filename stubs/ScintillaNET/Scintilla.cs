// Stand-in for ScintillaNET: the Scintilla editor as a plain multi-line text box. Word wrap and the default font take
// effect; lexer, keywords, per-token styles and margins are kept but not drawn (a text box has no syntax colouring).
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNET
{
    /// <summary>
    /// Imitates the ScintillaNET editor on a multi-line TextBox: styles are created on first use
    /// and kept, WrapMode switches the box's word wrap and scroll bars, and StyleClearAll applies
    /// only the default style.
    /// </summary>
    public enum WrapMode { None, Word, Char, Whitespace }
    public enum IndentView { None, Real, LookForward, LookBoth }
    public enum Lexer { Container, Null, Sql }
    public enum MarginType { Symbol, Number, Text }

    public class Style
    {
        public const int Default = 32;
        public const int LineNumber = 33;

        public static class Sql
        {
            public const int Default = 0, Comment = 1, CommentLine = 2, CommentLineDoc = 3, Number = 4, Word = 5,
                String = 6, Character = 7, Operator = 10;
        }

        public string Font { get; set; } = "Courier New";
        public int Size { get; set; } = 10;
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;
        public bool Bold { get; set; }
    }

    public class StyleCollection
    {
        private readonly Dictionary<int, Style> styles = new Dictionary<int, Style>();

        public Style this[int index]
        {
            get
            {
                if (!styles.TryGetValue(index, out Style s)) { s = new Style(); styles[index] = s; }
                return s;
            }
        }

        internal void Clear() { styles.Clear(); }
    }

    public class Margin
    {
        public int Width { get; set; }
        public MarginType Type { get; set; }
        public bool Sensitive { get; set; }
        public uint Mask { get; set; }
    }

    public class MarginCollection
    {
        private readonly Margin[] margins = { new Margin(), new Margin(), new Margin(), new Margin(), new Margin() };
        public Margin this[int index] { get { return margins[index]; } }
    }

    public class Scintilla : TextBox
    {
        private readonly Dictionary<int, string> keywords = new Dictionary<int, string>();

        public Scintilla()
        {
            Multiline = true;
            AcceptsReturn = true;
            AcceptsTab = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
        }

        public StyleCollection Styles { get; } = new StyleCollection();
        public MarginCollection Margins { get; } = new MarginCollection();
        public IndentView IndentationGuides { get; set; }
        public Lexer Lexer { get; set; }

        private WrapMode wrapMode;
        public WrapMode WrapMode
        {
            get { return wrapMode; }
            set { wrapMode = value; WordWrap = value != WrapMode.None; ScrollBars = WordWrap ? ScrollBars.Vertical : ScrollBars.Both; }
        }

        /// <summary>
        /// Does nothing in this stub, whereas ScintillaNET sets the selection background colour.
        /// </summary>
        public void SetSelectionBackColor(bool use, Color color) { }

        /// <summary>
        /// Drops every stored style in this stub, whereas ScintillaNET resets only the default
        /// style to its initial settings.
        /// </summary>
        public void StyleResetDefault() { Styles.Clear(); }

        /// <summary>Copies the default style to the text box (font and colours), as Scintilla copies it to every style.</summary>
        public void StyleClearAll()
        {
            Style d = Styles[Style.Default];
            Font = new Font(d.Font, d.Size, d.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point);
            ForeColor = d.ForeColor;
            BackColor = d.BackColor;
        }

        public void SetKeywords(int set, string words) { keywords[set] = words; }
    }
}
