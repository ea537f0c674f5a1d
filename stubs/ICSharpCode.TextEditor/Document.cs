// Stand-in for ICSharpCode.TextEditor (not served): the document types XML Lab names; highlighting is looked up and kept but not drawn.
namespace ICSharpCode.TextEditor.Document
{
    /// <summary>How the line under the caret is marked (kept; the stand-in editor draws no marks).</summary>
    public enum LineViewerStyle
    {
        None,
        FullRow
    }

    /// <summary>A syntax highlighting, known by its name.</summary>
    public interface IHighlightingStrategy
    {
        string Name { get; }
    }

    public interface IDocument
    {
        IHighlightingStrategy HighlightingStrategy { get; set; }
    }

    public class DefaultDocument : IDocument
    {
        public IHighlightingStrategy HighlightingStrategy { get; set; }
    }

    public class DefaultHighlightingStrategy : IHighlightingStrategy
    {
        public DefaultHighlightingStrategy(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>Gives the highlighting of a language by name.</summary>
    public class HighlightingManager
    {
        public static HighlightingManager Manager { get; } = new HighlightingManager();

        public IHighlightingStrategy FindHighlighter(string name)
        {
            return new DefaultHighlightingStrategy(name);
        }
    }
}
