// Stand-in for Accord.NET (not served): Accord.MachineLearning.Bayes.NaiveBayes / NaiveBayesLearning with normal
// distributions (class priors from the class frequencies, one normal distribution per class and input fitted with the
// regularization of Accord.Statistics.Distributions.Fitting.NormalOptions added to the variance), log-likelihoods and posteriors.
using System;
using System.Linq;
using Accord.Statistics.Distributions.Fitting;
using Accord.Statistics.Distributions.Univariate;

namespace Accord.Statistics.Distributions.Fitting
{
    [Serializable]
    public class NormalOptions
    {
        /// <summary>Value added to the fitted variance (keeps inputs that are constant within a class usable).</summary>
        public double Regularization { get; set; }
    }

    [Serializable]
    public class IndependentOptions
    {
        public NormalOptions InnerOption { get; set; } = new NormalOptions();
    }
}

namespace Accord.MachineLearning.Bayes
{
    /// <summary>
    /// Every fitted distribution here is a normal distribution, whatever TDistribution is, and
    /// NaiveBayesLearning&lt;TDistribution&gt; likewise fits only normal distributions. Accord's
    /// NaiveBayes&lt;TDistribution&gt; instead holds and fits distributions of the type it is
    /// given.
    /// </summary>
    [Serializable]
    public class NaiveBayes<TDistribution>
    {
        internal double[] Priors;
        internal NormalDistribution[][] Distributions; // [class][input]

        public int NumberOfClasses => Priors.Length;

        public double[] LogLikelihoods(double[] input)
        {
            double[] result = new double[Priors.Length];
            for (int c = 0; c < Priors.Length; c++)
            {
                double sum = System.Math.Log(Priors[c]);
                for (int j = 0; j < input.Length; j++)
                    sum += Distributions[c][j].LogProbabilityDensityFunction(input[j]);
                result[c] = sum;
            }
            return result;
        }

        public double[] Probabilities(double[] input)
        {
            double[] log = LogLikelihoods(input);
            double max = log.Max();
            double[] p = log.Select(l => System.Math.Exp(l - max)).ToArray();
            double total = p.Sum();
            return p.Select(x => x / total).ToArray();
        }

        public int Decide(double[] input)
        {
            double[] log = LogLikelihoods(input);
            return Array.IndexOf(log, log.Max());
        }

        public int[] Decide(double[][] inputs)
        {
            return inputs.Select(Decide).ToArray();
        }
    }

    public class NaiveBayesLearning<TDistribution>
    {
        public IndependentOptions Options { get; } = new IndependentOptions();

        public NaiveBayes<TDistribution> Learn(double[][] inputs, int[] outputs)
        {
            int classes = outputs.Max() + 1;
            int dimensions = inputs[0].Length;
            double regularization = Options.InnerOption == null ? 0 : Options.InnerOption.Regularization;
            NaiveBayes<TDistribution> model = new NaiveBayes<TDistribution>
            {
                Priors = new double[classes],
                Distributions = new NormalDistribution[classes][]
            };
            for (int c = 0; c < classes; c++)
            {
                double[][] rows = inputs.Where((x, i) => outputs[i] == c).ToArray();
                model.Priors[c] = rows.Length / (double)inputs.Length;
                model.Distributions[c] = new NormalDistribution[dimensions];
                for (int j = 0; j < dimensions; j++)
                {
                    double[] values = rows.Select(r => r[j]).ToArray();
                    model.Distributions[c][j] = NormalDistribution.Fit(values, regularization);
                }
            }
            return model;
        }
    }
}
