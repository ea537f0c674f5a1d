namespace TexMiLAB.Transfer
{
    /// <summary>
    /// Credentials of an outside service: the LLM providers (Cohere, Gemini, Groq, Mistral), whose model and API
    /// key are kept, and OpenAlex, whose "ApiKey" holds the e-mail sent with the queries.
    /// </summary>
    public class LLM_credentials
    {
        /// <summary>Name of the provider: Cohere, Gemini, Groq, Mistral or OpenAlex.</summary>
        public string Provider { get; set; }
        /// <summary>Model name ("" until given).</summary>
        public string Model { get; set; } = "";
        /// <summary>API key, or the e-mail for OpenAlex ("" until given).</summary>
        public string ApiKey { get; set; } = "";

        public LLM_credentials(string provider)
        {
            Provider = provider;
        }
    }
}
