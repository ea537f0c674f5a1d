// Stand-in for AngouriMath (AngouriMath.Entity), which is not served: an expression of sums and products of
// variables and numbers, parsed from a string and expanded into a sum of products.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace AngouriMath
{
    /// <summary>
    /// A polynomial expression over named variables. Parsed from text with +, *, parentheses, names and numbers.
    /// </summary>
    public class Entity
    {
        // the expression as a sum of terms: each term is a product (variable -> power) with a coefficient
        private readonly List<KeyValuePair<SortedDictionary<string, int>, double>> terms;
        private readonly string text;

        private Entity(string text, List<KeyValuePair<SortedDictionary<string, int>, double>> terms)
        {
            this.text = text;
            this.terms = terms;
        }

        public static implicit operator Entity(string expression)
        {
            Reader reader = new Reader(expression);
            Node node = reader.ParseSum();
            // Only +, *, parentheses, names and unsigned decimal numbers parse. Minus, division,
            // powers and functions throw ArgumentException here, where AngouriMath accepts them.
            if (!reader.AtEnd)
                throw new ArgumentException($"Unexpected '{reader.Rest}' in the expression {expression}.");
            return new Entity(expression.Trim(), node.Expand());
        }

        /// <summary>
        /// Multiplies out every product of sums, giving a sum of products with equal products collected
        /// (a * a becomes a ^ 2, a * b + b * a becomes 2 * a * b). The level is accepted for the callers; the expansion is full.
        /// </summary>
        public Entity Expand(int level = 2)
        {
            return new Entity(Format(terms), terms);
        }

        /// <summary>
        /// Gives the input text, trimmed but otherwise as typed, so "b*a " stays "b*a". AngouriMath
        /// prints the parsed expression in its own layout.
        /// </summary>
        public override string ToString() => text;

        private static string Format(List<KeyValuePair<SortedDictionary<string, int>, double>> terms)
        {
            List<string> parts = new List<string>();
            foreach (var term in terms)
            {
                List<string> factors = new List<string>();
                if (term.Value != 1 || term.Key.Count == 0)
                    factors.Add(term.Value.ToString(CultureInfo.InvariantCulture));
                foreach (var factor in term.Key)
                    factors.Add(factor.Value == 1 ? factor.Key : factor.Key + " ^ " + factor.Value.ToString(CultureInfo.InvariantCulture));
                parts.Add(string.Join(" * ", factors));
            }
            return parts.Count == 0 ? "0" : string.Join(" + ", parts);
        }

        private abstract class Node
        {
            public abstract List<KeyValuePair<SortedDictionary<string, int>, double>> Expand();
        }

        private class Leaf : Node
        {
            public string Name;
            /// <summary>
            /// Numbers are doubles here, so coefficients are rounded binary values and sums such as
            /// 0.1 + 0.2 are not exact. AngouriMath keeps exact numbers.
            /// </summary>
            public double Number;

            public override List<KeyValuePair<SortedDictionary<string, int>, double>> Expand()
            {
                var product = new SortedDictionary<string, int>(StringComparer.Ordinal);
                if (Name != null)
                    product[Name] = 1;
                return new List<KeyValuePair<SortedDictionary<string, int>, double>> { new KeyValuePair<SortedDictionary<string, int>, double>(product, Name != null ? 1 : Number) };
            }
        }

        private class Sum : Node
        {
            public List<Node> Items = new List<Node>();

            public override List<KeyValuePair<SortedDictionary<string, int>, double>> Expand()
            {
                var result = new List<KeyValuePair<SortedDictionary<string, int>, double>>();
                foreach (Node item in Items)
                    foreach (var term in item.Expand())
                        AddTerm(result, term.Key, term.Value);
                return result;
            }
        }

        private class Product : Node
        {
            public List<Node> Items = new List<Node>();

            public override List<KeyValuePair<SortedDictionary<string, int>, double>> Expand()
            {
                var result = new List<KeyValuePair<SortedDictionary<string, int>, double>>
                {
                    new KeyValuePair<SortedDictionary<string, int>, double>(new SortedDictionary<string, int>(StringComparer.Ordinal), 1)
                };
                foreach (Node item in Items)
                {
                    var next = new List<KeyValuePair<SortedDictionary<string, int>, double>>();
                    foreach (var left in result)
                        foreach (var right in item.Expand())
                        {
                            var product = new SortedDictionary<string, int>(left.Key, StringComparer.Ordinal);
                            foreach (var factor in right.Key)
                                product[factor.Key] = (product.TryGetValue(factor.Key, out int power) ? power : 0) + factor.Value;
                            AddTerm(next, product, left.Value * right.Value);
                        }
                    result = next;
                }
                return result;
            }
        }

        private static void AddTerm(List<KeyValuePair<SortedDictionary<string, int>, double>> terms, SortedDictionary<string, int> product, double coefficient)
        {
            for (int i = 0; i < terms.Count; i++)
            {
                if (terms[i].Key.SequenceEqual(product))
                {
                    terms[i] = new KeyValuePair<SortedDictionary<string, int>, double>(terms[i].Key, terms[i].Value + coefficient);
                    return;
                }
            }
            terms.Add(new KeyValuePair<SortedDictionary<string, int>, double>(product, coefficient));
        }

        // recursive-descent reader: sum := product ('+' product)*; product := atom ('*' atom)*; atom := name | number | '(' sum ')'
        private class Reader
        {
            private readonly string s;
            private int pos;

            public Reader(string s)
            {
                this.s = s ?? "";
            }

            public bool AtEnd { get { SkipSpaces(); return pos >= s.Length; } }

            public string Rest => s.Substring(pos);

            public Node ParseSum()
            {
                Sum sum = new Sum();
                sum.Items.Add(ParseProduct());
                while (Accept('+'))
                    sum.Items.Add(ParseProduct());
                return sum.Items.Count == 1 ? sum.Items[0] : sum;
            }

            private Node ParseProduct()
            {
                Product product = new Product();
                product.Items.Add(ParseAtom());
                while (Accept('*'))
                    product.Items.Add(ParseAtom());
                return product.Items.Count == 1 ? product.Items[0] : product;
            }

            private Node ParseAtom()
            {
                SkipSpaces();
                if (Accept('('))
                {
                    Node inner = ParseSum();
                    if (!Accept(')'))
                        throw new ArgumentException("Missing ')' in the expression " + s + ".");
                    return inner;
                }
                int start = pos;
                if (pos < s.Length && (char.IsLetter(s[pos]) || s[pos] == '_'))
                {
                    while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '_')) pos++;
                    return new Leaf { Name = s.Substring(start, pos - start) };
                }
                while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.')) pos++;
                if (pos == start)
                    throw new ArgumentException($"Unexpected '{Rest}' in the expression {s}.");
                return new Leaf { Number = double.Parse(s.Substring(start, pos - start), CultureInfo.InvariantCulture) };
            }

            private bool Accept(char c)
            {
                SkipSpaces();
                if (pos < s.Length && s[pos] == c) { pos++; return true; }
                return false;
            }

            private void SkipSpaces()
            {
                while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++;
            }
        }
    }
}
