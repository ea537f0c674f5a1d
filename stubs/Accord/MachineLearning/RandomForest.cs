// Stand-in for Accord.NET (not served): Accord.MachineLearning.DecisionTrees.RandomForest and RandomForestLearning:
// bagged C4.5 trees (bootstrap sample per tree, a random subset of sqrt(inputs) tried at each node), decided by majority vote.
using System;
using System.Linq;
using Accord.MachineLearning.DecisionTrees.Learning;

namespace Accord.MachineLearning.DecisionTrees
{
    [Serializable]
    public class RandomForest
    {
        internal DecisionTree[] Trees;
        internal int NumberOfClasses;

        public int Decide(double[] input)
        {
            int[] votes = new int[NumberOfClasses];
            foreach (DecisionTree tree in Trees)
                votes[tree.Decide(input)]++;
            return Array.IndexOf(votes, votes.Max());
        }

        public int[] Decide(double[][] inputs)
        {
            return inputs.Select(Decide).ToArray();
        }
    }

    public class RandomForestLearning
    {
        public int NumberOfTrees { get; set; } = 100;

        /// <summary>Fraction of the training rows drawn (with replacement) for each tree.</summary>
        public double SampleRatio { get; set; } = 1.0;

        public RandomForest Learn(double[][] inputs, int[] outputs)
        {
            if (NumberOfTrees < 1)
                throw new ArgumentException("The number of trees must be at least 1.");
            Random random = new Random(0);
            int classes = outputs.Max() + 1;
            int dimensions = inputs[0].Length;
            int samples = System.Math.Max(1, (int)(inputs.Length * SampleRatio));
            DecisionTree[] trees = new DecisionTree[NumberOfTrees];

            for (int t = 0; t < NumberOfTrees; t++)
            {
                double[][] x = new double[samples][];
                int[] y = new int[samples];
                for (int i = 0; i < samples; i++)
                {
                    int r = random.Next(inputs.Length);
                    x[i] = inputs[r];
                    y[i] = outputs[r];
                }
                C45Learning teacher = new C45Learning
                {
                    FeaturesPerSplit = System.Math.Max(1, (int)System.Math.Round(System.Math.Sqrt(dimensions))),
                    Random = random
                };
                DecisionTree tree = teacher.Learn(x, y);
                trees[t] = new DecisionTree(tree.Root, dimensions, classes);
            }

            return new RandomForest { Trees = trees, NumberOfClasses = classes };
        }
    }
}
