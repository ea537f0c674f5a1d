// Stand-in for the GOLD Parser Engine (.NET, namespace GOLD), which is not a package. It loads a grammar table
// written as text (terminals as regular expressions, productions in table order) and parses a text with it,
// reporting token reads and reductions in the order a bottom-up parser makes them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace GOLD
{
    public enum ParseMessage
    {
        TokenRead,
        Reduction,
        Accept,
        NotLoadedError,
        LexicalError,
        SyntaxError,
        GroupError,
        InternalError
    }

    /// <summary>
    /// A production of the grammar: its head and the symbols of its body.
    /// </summary>
    public class Production
    {
        private readonly short index;

        internal Production(short index, string head, string[] body)
        {
            this.index = index;
            Head = head;
            Body = body;
        }

        public string Head { get; }

        public string[] Body { get; }

        public short TableIndex() => index;

        public override string ToString() => Head + " ::= " + string.Join(" ", Body);
    }

    /// <summary>
    /// A token read from the input: the terminal it matched and its text.
    /// </summary>
    public class Token
    {
        internal Token(string symbol, object data)
        {
            Symbol = symbol;
            Data = data;
        }

        public string Symbol { get; }

        public object Data { get; set; }
    }

    /// <summary>
    /// The result of applying a production: the production and the tokens or reductions of its body.
    /// </summary>
    public class Reduction : List<Token>
    {
        internal Reduction(Production parent)
        {
            Parent = parent;
        }

        public Production Parent { get; }
    }

    /// <summary>
    /// Parses a text with the grammar loaded by LoadTables. The table file holds lines "Name = regex" for the
    /// terminals and "&lt;Head&gt; ::= symbols" for the productions (their order gives TableIndex); '!' starts a comment;
    /// literal terminals are written in single quotes; white space between tokens is skipped.
    /// </summary>
    public class Parser
    {
        private readonly List<KeyValuePair<string, Regex>> terminals = new List<KeyValuePair<string, Regex>>();
        private readonly List<Production> productions = new List<Production>();
        private bool loaded;
        private string input;
        private Queue<KeyValuePair<ParseMessage, object>> pending;

        public bool TrimReductions { get; set; }

        public object CurrentReduction { get; set; }

        public Token CurrentToken { get; private set; }

        public bool LoadTables(string path)
        {
            terminals.Clear();
            productions.Clear();
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line == "" || line.StartsWith("!"))
                    continue;
                int arrow = line.IndexOf("::=", StringComparison.Ordinal);
                if (line.StartsWith("<") && arrow > 0)
                {
                    string head = line.Substring(0, arrow).Trim();
                    string[] body = Regex.Matches(line.Substring(arrow + 3), @"'[^']*'|<[^>]+>|\S+").Cast<Match>().Select(m => m.Value).ToArray();
                    productions.Add(new Production((short)productions.Count, head, body));
                }
                else
                {
                    int eq = line.IndexOf('=');
                    if (eq <= 0)
                        throw new FormatException("Wrong line in the grammar table: " + line);
                    terminals.Add(new KeyValuePair<string, Regex>(line.Substring(0, eq).Trim(), new Regex(@"\G(?:" + line.Substring(eq + 1).Trim() + ")")));
                }
            }
            // literal terminals of the productions
            foreach (string literal in productions.SelectMany(p => p.Body).Where(s => s.StartsWith("'")).Distinct().ToList())
                terminals.Add(new KeyValuePair<string, Regex>(literal, new Regex(@"\G" + Regex.Escape(literal.Trim('\'')))));
            loaded = productions.Count > 0;
            return loaded;
        }

        public bool Open(TextReader reader)
        {
            input = reader.ReadToEnd();
            pending = null;
            CurrentReduction = null;
            return true;
        }

        public bool Open(string text) => Open(new StringReader(text));

        public ParseMessage Parse()
        {
            if (!loaded || input == null)
                return ParseMessage.NotLoadedError;

            if (pending == null)
            {
                pending = new Queue<KeyValuePair<ParseMessage, object>>();
                List<Token> tokens;
                if (!Tokenize(input, out tokens))
                {
                    foreach (Token token in tokens)
                        pending.Enqueue(new KeyValuePair<ParseMessage, object>(ParseMessage.TokenRead, token));
                    pending.Enqueue(new KeyValuePair<ParseMessage, object>(ParseMessage.LexicalError, null));
                }
                else
                {
                    Tree tree = Derive(productions[0].Head, tokens, 0).FirstOrDefault(t => t.End == tokens.Count);
                    if (tree == null)
                        pending.Enqueue(new KeyValuePair<ParseMessage, object>(ParseMessage.SyntaxError, null));
                    else
                    {
                        Emit(tree);
                        pending.Enqueue(new KeyValuePair<ParseMessage, object>(ParseMessage.Accept, null));
                    }
                }
            }

            if (pending.Count == 0)
                return ParseMessage.InternalError;
            var next = pending.Dequeue();
            if (next.Key == ParseMessage.TokenRead)
                CurrentToken = (Token)next.Value;
            else if (next.Key == ParseMessage.Reduction)
                CurrentReduction = next.Value;
            return next.Key;
        }

        private bool Tokenize(string text, out List<Token> tokens)
        {
            tokens = new List<Token>();
            int pos = 0;
            while (true)
            {
                while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
                if (pos >= text.Length)
                    return true;
                string symbol = null;
                string value = "";
                foreach (var terminal in terminals)
                {
                    Match m = terminal.Value.Match(text, pos);
                    if (m.Success && m.Length > value.Length)
                    {
                        symbol = terminal.Key;
                        value = m.Value;
                    }
                }
                if (symbol == null)
                    return false;
                tokens.Add(new Token(symbol, value));
                pos += value.Length;
            }
        }

        private class Tree
        {
            public Production Production;   // null for a token
            public Token Token;
            public List<Tree> Children = new List<Tree>();
            public int End;
        }

        // every way the symbol derives tokens from position pos on (productions tried in table order)
        private IEnumerable<Tree> Derive(string symbol, List<Token> tokens, int pos)
        {
            if (!symbol.StartsWith("<"))
            {
                if (pos < tokens.Count && tokens[pos].Symbol == symbol)
                    yield return new Tree { Token = tokens[pos], End = pos + 1 };
                yield break;
            }
            foreach (Production production in productions.Where(p => p.Head == symbol))
                foreach (List<Tree> children in DeriveBody(production.Body, 0, tokens, pos))
                    yield return new Tree { Production = production, Children = children, End = children.Count == 0 ? pos : children.Last().End };
        }

        private IEnumerable<List<Tree>> DeriveBody(string[] body, int index, List<Token> tokens, int pos)
        {
            if (index == body.Length)
            {
                yield return new List<Tree>();
                yield break;
            }
            foreach (Tree first in Derive(body[index], tokens, pos))
                foreach (List<Tree> rest in DeriveBody(body, index + 1, tokens, first.End))
                {
                    List<Tree> children = new List<Tree> { first };
                    children.AddRange(rest);
                    yield return children;
                }
        }

        // a bottom-up parser reads the tokens of a production's body and then reduces it
        private void Emit(Tree tree)
        {
            if (tree.Production == null)
            {
                pending.Enqueue(new KeyValuePair<ParseMessage, object>(ParseMessage.TokenRead, tree.Token));
                return;
            }
            foreach (Tree child in tree.Children)
                Emit(child);
            if (TrimReductions && tree.Children.Count == 1 && tree.Children[0].Production != null)
                return;
            Reduction reduction = new Reduction(tree.Production);
            foreach (Tree child in tree.Children)
                reduction.Add(child.Token ?? new Token(child.Production.Head, null));
            pending.Enqueue(new KeyValuePair<ParseMessage, object>(ParseMessage.Reduction, reduction));
        }
    }
}
