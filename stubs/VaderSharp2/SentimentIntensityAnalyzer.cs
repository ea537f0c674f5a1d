// Stand-in for VaderSharp2, which is not served: SentimentIntensityAnalyzer.PolarityScores scores a text from a small
// valence lexicon (English words, valences from -4 to +4), in the VADER manner: a negation among the three words before
// a lexicon word flips and damps it (x -0.74), a booster word right before it strengthens it (+/-0.293),
// "!" adds emphasis; compound = sum / sqrt(sum^2 + 15); positive/negative/neutral are the shares of the summed
// positive valences (+1 per word), negative valences (-1 per word) and neutral words.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace VaderSharp2
{
    /// <summary>The polarity scores of a text.</summary>
    public class SentimentAnalysisResults
    {
        public double Negative { get; set; }
        public double Neutral { get; set; }
        public double Positive { get; set; }
        public double Compound { get; set; }
    }

    /// <summary>Scores the polarity of texts.</summary>
    public class SentimentIntensityAnalyzer
    {
        private const double NegationScalar = -0.74;
        private const double BoosterIncrement = 0.293;

        /// <summary>
        /// Only these words carry valence in this stub. VADER's lexicon holds thousands of entries,
        /// including slang and emoticons, so a word missing from this list scores zero here but can
        /// score in the library.
        /// </summary>
        private static readonly Dictionary<string, double> lexicon = new Dictionary<string, double>(StringComparer.Ordinal)
        {
            {"good", 1.9}, {"great", 3.1}, {"excellent", 3.2}, {"amazing", 2.8}, {"awesome", 3.1}, {"wonderful", 2.7},
            {"fantastic", 2.6}, {"nice", 1.8}, {"love", 3.2}, {"loved", 2.9}, {"like", 1.5}, {"liked", 1.8}, {"happy", 2.7},
            {"glad", 2.0}, {"joy", 2.8}, {"best", 3.2}, {"better", 1.9}, {"beautiful", 2.9}, {"brilliant", 2.8},
            {"perfect", 2.7}, {"pleasant", 2.3}, {"positive", 2.3}, {"success", 2.7}, {"successful", 2.8}, {"win", 2.8},
            {"hope", 1.9}, {"helpful", 1.8}, {"kind", 2.4}, {"fun", 2.3}, {"enjoy", 2.2}, {"enjoyed", 2.3}, {"thanks", 1.9},
            {"agree", 1.5}, {"safe", 1.9}, {"peace", 2.5}, {"friendly", 2.2}, {"smart", 1.7}, {"strong", 2.3},
            {"bad", -2.5}, {"terrible", -2.1}, {"awful", -2.0}, {"horrible", -2.5}, {"hate", -2.7}, {"hated", -3.2},
            {"sad", -2.1}, {"angry", -2.3}, {"poor", -2.1}, {"worst", -3.1}, {"worse", -2.1}, {"ugly", -2.3},
            {"wrong", -2.1}, {"fail", -2.5}, {"failed", -2.3}, {"failure", -2.3}, {"problem", -1.7}, {"problems", -1.7},
            {"fear", -2.2}, {"afraid", -2.2}, {"disaster", -3.1}, {"crisis", -3.1}, {"pain", -2.3}, {"hurt", -2.4},
            {"kill", -3.7}, {"killed", -3.5}, {"death", -2.9}, {"war", -2.9}, {"crime", -2.5}, {"boring", -1.3},
            {"negative", -2.7}, {"disappointed", -1.9}, {"disappointing", -2.2}, {"annoying", -1.7}, {"stupid", -2.4},
            {"lose", -1.7}, {"lost", -1.3}, {"sorry", -0.3}, {"worry", -1.9}, {"dangerous", -2.1}, {"weak", -1.9}
        };

        private static readonly HashSet<string> negations = new HashSet<string>(StringComparer.Ordinal)
        {
            "not", "no", "never", "n't", "isn't", "aren't", "wasn't", "weren't", "don't", "doesn't", "didn't", "cannot",
            "can't", "won't", "wouldn't", "shouldn't", "couldn't", "nothing", "nobody", "neither", "nor", "without"
        };

        private static readonly Dictionary<string, double> boosters = new Dictionary<string, double>(StringComparer.Ordinal)
        {
            {"very", BoosterIncrement}, {"really", BoosterIncrement}, {"extremely", BoosterIncrement}, {"so", BoosterIncrement},
            {"absolutely", BoosterIncrement}, {"incredibly", BoosterIncrement}, {"most", BoosterIncrement}, {"totally", BoosterIncrement},
            {"slightly", -BoosterIncrement}, {"somewhat", -BoosterIncrement}, {"barely", -BoosterIncrement}, {"hardly", -BoosterIncrement},
            {"little", -BoosterIncrement}
        };

        /// <summary>Scores the polarity of a text.</summary>
        public SentimentAnalysisResults PolarityScores(string input)
        {
            string[] words = Regex.Matches((input ?? "").ToLowerInvariant(), @"[\p{L}]+(?:'[\p{L}]+)?")
                .Cast<Match>().Select(m => m.Value).ToArray();
            var sentiments = new List<double>();
            for (int i = 0; i < words.Length; i++)
            {
                if (!lexicon.TryGetValue(words[i], out double valence))
                {
                    sentiments.Add(0);
                    continue;
                }
                // Only the word right before counts as a booster here, and capitals give no
                // emphasis. VADER also looks two and three words back with damped increments, adds
                // emphasis for all-caps words and handles "but" and "least", none of which this
                // stub does.
                if (i > 0 && boosters.TryGetValue(words[i - 1], out double boost))
                    valence += valence > 0 ? boost : -boost;
                for (int j = Math.Max(0, i - 3); j < i; j++)
                {
                    if (negations.Contains(words[j]) || words[j].EndsWith("n't"))
                    {
                        valence *= NegationScalar;
                        break;
                    }
                }
                sentiments.Add(valence);
            }

            double sum = sentiments.Sum();
            int exclamations = Math.Min(4, (input ?? "").Count(c => c == '!'));
            if (sum > 0) sum += exclamations * 0.292;
            else if (sum < 0) sum -= exclamations * 0.292;

            var result = new SentimentAnalysisResults();
            result.Compound = Math.Round(sum == 0 ? 0 : sum / Math.Sqrt(sum * sum + 15), 4);

            double positive = sentiments.Where(s => s > 0).Sum(s => s + 1);
            double negative = sentiments.Where(s => s < 0).Sum(s => s - 1);
            double neutral = sentiments.Count(s => s == 0);
            double total = positive + Math.Abs(negative) + neutral;
            if (total > 0)
            {
                result.Positive = Math.Round(Math.Abs(positive / total), 3);
                result.Negative = Math.Round(Math.Abs(negative / total), 3);
                result.Neutral = Math.Round(Math.Abs(neutral / total), 3);
            }
            return result;
        }
    }
}
