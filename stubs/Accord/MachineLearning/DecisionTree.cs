// Stand-in for Accord.NET (not served): Accord.MachineLearning.DecisionTrees (DecisionTree, DecisionVariable, ComparisonKind),
// .Learning.C45Learning (C4.5 on continuous inputs: binary threshold splits chosen by gain ratio) and .Rules (DecisionSet/DecisionRule,
// one IF/THEN rule per leaf).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Accord.MachineLearning.DecisionTrees.Rules;

namespace Accord.MachineLearning.DecisionTrees
{
    public enum ComparisonKind
    {
        None,
        Equal,
        NotEqual,
        GreaterThanOrEqual,
        GreaterThan,
        LessThan,
        LessThanOrEqual
    }

    public class DecisionVariable
    {
        /// <summary>
        /// Only the name and the symbol count are kept, and nothing in this stub reads them: the
        /// learner below treats every input as continuous, whereas Accord's C4.5 can split a
        /// discrete variable it is given into one branch per value.
        /// </summary>
        public DecisionVariable(string name, int symbols)
        {
            Name = name;
            Symbols = symbols;
        }

        public string Name { get; }
        public int Symbols { get; }
    }

    /// <summary>A node of the tree: a leaf (Output) or a threshold test input[Index] &lt;= Threshold (Left) / &gt; Threshold (Right).</summary>
    [Serializable]
    public class DecisionNode
    {
        /// <summary>
        /// This stub builds only leaves and binary threshold tests, so every inner node sends
        /// input[Index] &lt;= Threshold left and anything greater right, and ToRules yields only
        /// LessThanOrEqual and GreaterThan antecedents; Accord's nodes keep a collection of
        /// branches and can also branch with Equal on discrete variables.
        /// </summary>
        internal bool IsLeaf;
        internal int Output;
        internal int Index;
        internal double Threshold;
        internal DecisionNode Left;
        internal DecisionNode Right;

        internal int Height => IsLeaf ? 0 : 1 + System.Math.Max(Left.Height, Right.Height);
    }

    [Serializable]
    public class DecisionTree
    {
        internal DecisionNode Root;

        internal DecisionTree(DecisionNode root, int numberOfInputs, int numberOfClasses)
        {
            Root = root;
            NumberOfInputs = numberOfInputs;
            NumberOfClasses = numberOfClasses;
        }

        public int NumberOfInputs { get; }
        public int NumberOfClasses { get; }

        public int Decide(double[] input)
        {
            DecisionNode node = Root;
            while (!node.IsLeaf)
                node = input[node.Index] <= node.Threshold ? node.Left : node.Right;
            return node.Output;
        }

        public int[] Decide(double[][] inputs)
        {
            return inputs.Select(Decide).ToArray();
        }

        public int GetHeight()
        {
            return Root.Height;
        }

        public DecisionSet ToRules()
        {
            List<DecisionRule> rules = new List<DecisionRule>();
            collectRules(Root, new List<Antecedent>(), rules);
            return new DecisionSet(rules);
        }

        private static void collectRules(DecisionNode node, List<Antecedent> path, List<DecisionRule> rules)
        {
            if (node.IsLeaf)
            {
                rules.Add(new DecisionRule(new List<Antecedent>(path), node.Output));
                return;
            }
            path.Add(new Antecedent(node.Index, ComparisonKind.LessThanOrEqual, node.Threshold));
            collectRules(node.Left, path, rules);
            path[path.Count - 1] = new Antecedent(node.Index, ComparisonKind.GreaterThan, node.Threshold);
            collectRules(node.Right, path, rules);
            path.RemoveAt(path.Count - 1);
        }
    }
}

namespace Accord.MachineLearning.DecisionTrees.Rules
{
    public class Antecedent
    {
        public Antecedent(int index, ComparisonKind comparison, double value)
        {
            Index = index;
            Comparison = comparison;
            Value = value;
        }

        public int Index { get; }
        public ComparisonKind Comparison { get; }
        public double Value { get; }
    }

    public class DecisionRule
    {
        public DecisionRule(IList<Antecedent> antecedents, double output)
        {
            Antecedents = antecedents;
            Output = output;
        }

        public IList<Antecedent> Antecedents { get; }
        public double Output { get; }
    }

    public class DecisionSet : IEnumerable<DecisionRule>
    {
        private readonly List<DecisionRule> rules;

        internal DecisionSet(List<DecisionRule> rules)
        {
            this.rules = rules;
        }

        public int Count => rules.Count;

        public IEnumerator<DecisionRule> GetEnumerator() => rules.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => rules.GetEnumerator();
    }
}

namespace Accord.MachineLearning.DecisionTrees.Learning
{
    /// <summary>C4.5 learning on continuous inputs: at each node every input is tried with every threshold between two
    /// consecutive distinct values; the best threshold of each input is the one with the highest information gain, and among
    /// the inputs whose gain is at least the average gain the one with the highest gain ratio is used.</summary>
    public class C45Learning
    {
        /// <summary>Inputs tried at each node (0 = all); the random forest uses a random subset.</summary>
        internal int FeaturesPerSplit;
        internal Random Random;

        public int MaxHeight { get; set; } = 0;

        /// <summary>
        /// Every row counts the same here, since this Learn takes no sample weights, unlike
        /// Accord's Learn, which accepts an optional weights array.
        /// </summary>
        public DecisionTree Learn(double[][] inputs, int[] outputs)
        {
            if (inputs.Length == 0 || inputs.Length != outputs.Length)
                throw new ArgumentException("The inputs and outputs must be non-empty and of the same length.");
            int classes = outputs.Max() + 1;
            int dimensions = inputs[0].Length;
            DecisionNode root = build(inputs, outputs, Enumerable.Range(0, inputs.Length).ToArray(), classes, dimensions, 0);
            return new DecisionTree(root, dimensions, classes);
        }

        private DecisionNode build(double[][] inputs, int[] outputs, int[] rows, int classes, int dimensions, int height)
        {
            int[] counts = new int[classes];
            foreach (int r in rows) counts[outputs[r]]++;
            int majority = Array.IndexOf(counts, counts.Max());
            DecisionNode leaf = new DecisionNode { IsLeaf = true, Output = majority };

            if (counts[majority] == rows.Length || rows.Length < 2 || (MaxHeight > 0 && height >= MaxHeight))
                return leaf;

            double entropy = Entropy(counts, rows.Length);
            int[] candidates = Enumerable.Range(0, dimensions).ToArray();
            if (FeaturesPerSplit > 0 && FeaturesPerSplit < dimensions)
                candidates = candidates.OrderBy(x => Random.Next()).Take(FeaturesPerSplit).ToArray();

            List<Tuple<int, double, double, double>> splits = new List<Tuple<int, double, double, double>>(); // input, threshold, gain, ratio
            foreach (int j in candidates)
            {
                int[] sorted = rows.OrderBy(r => inputs[r][j]).ToArray();
                int[] left = new int[classes];
                int[] right = (int[])counts.Clone();
                double bestGain = 0, bestThreshold = 0, bestRatio = 0;
                for (int k = 0; k < sorted.Length - 1; k++)
                {
                    left[outputs[sorted[k]]]++;
                    right[outputs[sorted[k]]]--;
                    double a = inputs[sorted[k]][j], b = inputs[sorted[k + 1]][j];
                    if (a == b) continue;
                    int nl = k + 1, nr = sorted.Length - nl;
                    double p = nl / (double)sorted.Length;
                    double gain = entropy - p * Entropy(left, nl) - (1 - p) * Entropy(right, nr);
                    if (gain > bestGain + 1e-12)
                    {
                        bestGain = gain;
                        bestThreshold = (a + b) / 2;
                        double splitInfo = -p * System.Math.Log(p, 2) - (1 - p) * System.Math.Log(1 - p, 2);
                        bestRatio = gain / splitInfo;
                    }
                }
                if (bestGain > 1e-12)
                    splits.Add(Tuple.Create(j, bestThreshold, bestGain, bestRatio));
            }

            if (splits.Count == 0)
                return leaf;

            double averageGain = splits.Average(s => s.Item3);
            Tuple<int, double, double, double> best = splits.Where(s => s.Item3 >= averageGain - 1e-12)
                .OrderByDescending(s => s.Item4).ThenBy(s => s.Item1).First();

            int[] leftRows = rows.Where(r => inputs[r][best.Item1] <= best.Item2).ToArray();
            int[] rightRows = rows.Where(r => inputs[r][best.Item1] > best.Item2).ToArray();

            return new DecisionNode
            {
                Index = best.Item1,
                Threshold = best.Item2,
                Output = majority,
                Left = build(inputs, outputs, leftRows, classes, dimensions, height + 1),
                Right = build(inputs, outputs, rightRows, classes, dimensions, height + 1)
            };
        }

        internal static double Entropy(int[] counts, int total)
        {
            double h = 0;
            foreach (int c in counts)
            {
                if (c == 0) continue;
                double p = c / (double)total;
                h -= p * System.Math.Log(p, 2);
            }
            return h;
        }
    }
}
