/*
 * Plain holder for sampling settings; GenerateText reads each field once to build the llama-cli
 * arguments, formatting the double fields with invariant culture.
 */
namespace LocalAI
{
    public partial class GenerativeAI
    {
        public class LLM
        {
            public LLM()
            {
            }

            public class Parameters
            {
                /// <summary>
                /// Sets the generated token limit and is also added to the context size, with the
                /// prompt estimate and a 256 buffer.
                /// </summary>
                public int MaxTokens;
                public double Temperature;
                public int TopK;
                public double TopP;
                public double RepeatPenalty;

                public Parameters(int maxTokens, double temperature, int topK, double topP, double repeatPenalty)
                {
                    this.MaxTokens = maxTokens;
                    this.Temperature = temperature;
                    this.TopK = topK;
                    this.TopP = topP;
                    this.RepeatPenalty = repeatPenalty;
                }
            }
        }
    }
}
