/*
 * Shows a fixed usage guide for the Query Builder in a text box and closes when its button is
 * pressed. The guide is put together in the constructor from a list of lines; no file or setting
 * is read, so the text changes only when this list is edited. It covers the form of a conceptual
 * schema, the choice of language, the two expansion steps with their thresholds, and the filter.
 */
using System;
using System.Windows.Forms;

namespace demo
{
    /// <summary>
    /// How to use the Query Builder.
    /// </summary>
    public partial class Instructions : Form
    {
        public Instructions()
        {
            InitializeComponent();
            // The lines are joined with the platform line break so the box shows one entry per
            // line; the empty strings make blank lines between steps, and the leading spaces
            // indent continuation lines and examples under their item.
            txtInstructions.Text = string.Join(Environment.NewLine, new[]
            {
                "QUERY BUILDER: GETTING LEXICAL CONTEXTS",
                "",
                "1. Write a conceptual schema in the upper box (or build one with the Assistant):",
                "      [functions :] concepts",
                "   - a concept is a word and its WordNet synset (9 digits; the first one gives the part of speech:",
                "     1 noun, 2 verb, 3 adjective, 4 adverb), e.g. dog-102084071;",
                "   - an instance is a concept with P- (positive) or N- (negative) in front, e.g. P-Rex-000000001;",
                "   - a function is a name after $, e.g. $describe;",
                "   - concepts (or functions) are joined with & (and), | (or) or ^ (exclusive or) inside",
                "     parentheses, one operator per pair of parentheses, e.g.",
                "      $describe : (dog-102084071 & (walk-201904930 | feed-201177033))",
                "",
                "2. Choose the language of the words (English or Spanish).",
                "",
                "3. #1 Conceptual profiles: every concept of the schema is expanded with the WordNet synsets related to it",
                "   (hyponyms, sub-events, near synonyms, pertainyms, derivations, related synsets) whose LessLex similarity",
                "   reaches the first threshold, and with its paraphrases that reach the second one. Each line shows",
                "   [synset, score, W (WordNet) or P (paraphrase)] and its words whose corpus frequency reaches the third.",
                "",
                "4. #2 Lexical contexts: the schema is multiplied out into conceptual contexts (one per combination of",
                "   concepts that satisfies it); each context is expanded with the profiles, only contexts whose synsets are",
                "   associated (LessLex similarity of every pair at least the third parameter) are kept, and they are",
                "   written as words. Both frequency thresholds must be equal.",
                "",
                "5. Filter: removes the lexical contexts that contain the word you write.",
            });
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // Closing is all the button does; nothing is kept between openings, since every new
            // form builds the same text again.
            Close();
        }
    }
}
