using System.Collections.Generic;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.Tokenizers;

namespace TexMiLAB
{
    /// <summary>
    /// Sentiment Analysis: classifies texts (one per line, typed or loaded from a TXT file) with a local ONNX model of
    /// LocalAI.Sentiment (English or Spanish), installed from Plugins Admin; the result can be saved in the project folder.
    /// </summary>
    public class SentimentAnalysis : EmotionAnalysis
    {
        public SentimentAnalysis() : base("Sentiment")
        {
        }

        /// <summary>Models of each language (folder names under resources\others\plugins\onnx).</summary>
        protected override string[] Models(string language)
        {
            return language == "eng"
                ? new[] { "twitter-roberta-base-sentiment-latest" }
                : new[] { "robertuito-sentiment-analysis" };
        }

        /// <summary>Loads the model of the language and analyses the texts with it.</summary>
        protected override void Analyse(string[] texts, string model, string language, bool details, string resourcesPath, out string result)
        {
            InferenceSession session = null;
            try
            {
                if (language == "eng")
                {
                    LocalAI.Sentiment.LoadModel(model, language, resourcesPath, out session, out Tokenizer tokenizer);
                    LocalAI.Sentiment.Analyse(texts, model, language, details, session, tokenizer, out result);
                }
                else
                {
                    LocalAI.Sentiment.LoadModel(model, language, resourcesPath, out session, out Dictionary<string, int> vocab, out Dictionary<(string, string), int> mergeRanks);
                    LocalAI.Sentiment.Analyse(texts, model, language, details, session, vocab, mergeRanks, out result);
                }
            }
            finally
            {
                session?.Dispose();
            }
        }
    }
}
