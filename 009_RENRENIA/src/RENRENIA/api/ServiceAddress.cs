using System;

namespace RENRENIA.api
{
    /// <summary>
    /// The one place where RENRENIA reads the setting that sends its outside calls (LLM providers, OpenAlex, Reddit,
    /// Wikipedia, Google, YouTube, UDPipe, NameTag, GDELT, NewsAPI, TextRazor, feeds and web pages) to another server.
    /// When the environment variable RENRENIA_SERVICE_ADDRESS holds a base address (e.g. http://127.0.0.1:5000/), every
    /// address "scheme://host/path?query" becomes "base/host/path?query"; without it the services' own hosts are used.
    /// </summary>
    public static class ServiceAddress
    {
        /// <summary>
        /// Name of the environment variable with the base address.
        /// </summary>
        public const string Setting = "RENRENIA_SERVICE_ADDRESS";

        /// <summary>
        /// Gives the address to call for a service address.
        /// </summary>
        /// <param name="url">The service's own address (absolute).</param>
        /// <returns>The same address, or the address under the base address when the setting is given.</returns>
        public static string Resolve(string url)
        {
            // The variable is read on every call, so changing it affects the next request.
            string baseAddress = Environment.GetEnvironmentVariable(Setting);

            if (string.IsNullOrWhiteSpace(baseAddress) || url == null)
            {
                return url;
            }

            baseAddress = baseAddress.Trim().TrimEnd('/') + "/";

            // An address already under the base is returned unchanged, so resolving twice does not
            // nest the host again.
            if (url.StartsWith(baseAddress, StringComparison.OrdinalIgnoreCase))
            {
                return url;
            }

            int schemeEnd = url.IndexOf("://", StringComparison.Ordinal);

            return baseAddress + (schemeEnd < 0 ? url.TrimStart('/') : url.Substring(schemeEnd + 3));
        }
    }
}
