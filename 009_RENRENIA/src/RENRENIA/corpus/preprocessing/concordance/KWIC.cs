using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace RENRENIA.corpus.preprocessing.concordance
{
    /// <summary>
    /// Keywords in Context methods.
    /// </summary>
    public class KWIC
    {
        // To store the original String
        public string OriginalText;
        // the last received Window Size
        public Int32 WindowSize;
        // the maximum size of the concordancer
        public Int32 MaxConcordances;

        // Constructors
        public KWIC(string text, Int32 windowSize, Int32 maxConcordances)
        {
            OriginalText = text;
            WindowSize = windowSize;
            MaxConcordances = maxConcordances;
        }

        /// <summary>
        /// Concordancer Method
        /// </summary>
        /// <param name="pattern">Pattern to be searched</param>
        /// <returns>Returns a List of Lines containing the keyword-centered array of the OriginalText</returns>
        public List<Line> Concordancer(string pattern)
        {
            List<Line> Lines = new List<Line>();
            var matches = SearchPattern(pattern);

            foreach (TargetSet match in matches)
                Lines.Add(PrepareLine(match));

            return Lines;
        }

        /// <summary>
        /// SearchPattern method.
        /// </summary>
        /// <param name="pattern">Pattern to be searched</param>
        /// <returns>Returns a List of TargetSet objects containing the match parameters</returns>
        private List<TargetSet> SearchPattern(string pattern)
        {
            // Stops after MaxConcordances matches, so a limit of zero or less yields no lines. The
            // pattern is read as a regular expression, not as literal text.
            List<TargetSet> Result = new List<TargetSet>();

            //Creates a Regular Expression
            for (Match m = Regex.Match(OriginalText, pattern); m.Success && Result.Count < MaxConcordances; m = m.NextMatch())
            {
                //Inserts each matched substring into the array
                Result.Add(new TargetSet { Target = m.Value, Start = m.Index, End = m.Index + m.Length - 1 });
            }

            return Result;
        }

        /// <summary>
        /// PrepareLine method.
        /// </summary>
        /// <param name="targetSet">TargetSet containing a match</param>
        /// <returns>Concordancer Line with match in the middle</returns>
        private Line PrepareLine(TargetSet targetSet)
        {
            string leftContext = BuildLeftContext(targetSet);
            string target = targetSet.Target;
            string rightContext = BuildRightContext(targetSet);

            return new Line { Left = leftContext, Center = target, Right = rightContext };
        }

        /// <summary>
        /// Builds the text to the left of a match.
        /// </summary>
        /// <param name="targetSet">TargetSet containing a match</param>
        /// <returns>Left context of the match</returns>
        private string BuildLeftContext(TargetSet targetSet)
        {
            string leftContext = "";

            //Creates a left-hand boundary
            int LeftBoundary = targetSet.Start - WindowSize;
            // The window is counted in characters. Clamping keeps a match near the start of the
            // text from producing a negative index.
            if (LeftBoundary < 0)
                LeftBoundary = 0;
            int ContextLength = targetSet.Start;
            // A match at index 0 has nothing before it, so its left context stays empty.
            if (ContextLength > 0)
            {
                // For example, Start 10 and WindowSize 4 give boundary 6, so characters 6 to 9 are
                // taken. The "..." marks text cut off before the window.
                leftContext = OriginalText.Substring(LeftBoundary, ContextLength - LeftBoundary);
                if (LeftBoundary > 0)
                {
                    leftContext = "..." + leftContext;
                }
            }

            return leftContext;
        }

        /// <summary>
        /// Builds the text to the right of a match.
        /// </summary>
        /// <param name="targetSet">TargetSet containing a match</param>
        /// <returns>Right context of the match</returns>
        private string BuildRightContext(TargetSet targetSet)
        {
            string rightContext = "";

            // Turns the inclusive End back into the first index after the match. A match ending on
            // the last character gives Length, so Substring returns an empty string.
            int ContextIndex = targetSet.End + 1;
            if (ContextIndex <= OriginalText.Length)
            {
                //Creates a right-hand boundary
                int RightBoundary = ContextIndex + WindowSize;
                if (RightBoundary > OriginalText.Length)
                    RightBoundary = OriginalText.Length;
                rightContext = OriginalText.Substring(ContextIndex, RightBoundary - ContextIndex);
                // Ellipsis is added only when the text continues beyond the window.
                if (RightBoundary < OriginalText.Length)
                {
                    rightContext = rightContext + "...";
                }
            }

            return rightContext;
        }
    }

    /// <summary>
    /// TargetSet class.
    /// </summary>
    public class TargetSet
    {
        public int Start { get; set; }
        /// <summary>
        /// End is inclusive and is the index of the last matched character. For example, a match at
        /// index 5 of length 3 gives End 7, and an empty match gives End = Start - 1.
        /// </summary>
        public int End { get; set; }
        public string Target { get; set; }
    }

    /// <summary>
    /// Line class.
    /// </summary>
    public class Line
    {
        public string Left { get; set; }
        public string Center { get; set; }
        public string Right { get; set; }
    }
}
