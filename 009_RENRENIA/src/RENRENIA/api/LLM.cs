using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace RENRENIA.api
{
    /// <summary>
    /// Analyse text using LLM providers such as CoHere, Gemini, Groq, and Mistral. For analysing text from images, Mistral is the single option, as no other providers allows handling of images. 
    /// </summary>
    public class LLM
	{
		// Reusing the HttpClient connection (that's why this HttpClient is being defined as static)

		// FromMinutes(2) = Clear and easier-to-read timeout value.
		static readonly HttpClient httpClient = new HttpClient() { Timeout = TimeSpan.FromMinutes(2) };

		#region GenerateText

		/// <summary>
		/// This method generates text performing sentiment and emotion analysis over text. All supported LLMs are freemium: https://smythos.com/ai-agents/agent-integration/llm-providers-for-smythos/
		/// </summary>
		/// <param name="apiKey">The API key.</param>
		/// <param name="provider">Provider to use (Possible values: Cohere, Gemini, Groq, or Mistral).</param>
		/// <param name="model">The model of the provider to use (Cohere: command-a-03-2025, command-r7b-12-2024, command-r-plus-08-2024, command-r-08-2024, command-r-plus, command-r, aya-expanse-32b; Gemini: gemini-2.5-flash, gemini-2.0-flash, gemini-2.0-flash-lite; Groq: llama-3.3-70b-versatile, llama-3.1-8b-instant, meta-llama/llama-4-scout-17b-16e-instruct, meta-llama/llama-4-maverick-17b-128e-instruct; Mistral: mistral-tiny, mistral-small, mistral-medium, mistral-large-latest).</param>
		/// <param name="prompt">The prompt to send to the LLM.</param>
		/// <param name="parameters">Determines the parameters for API: Temperature (e.g., 0.2; NOT all providers might support this parameter), TOP-p (e.g., 0.75; the Gemini provider does not support this parameter), TOP-k (e.g., 5; NOT all providers might support this parameter), and MaxTokens (e.g., 1024; NOT all providers might support this parameter).</param>
		/// <param name="result">Result of the LLM based on the prompt.</param>
		public static void GenerateText(string apiKey, string provider, string model, string prompt, Parameters parameters, out string result)
		{
			// Checked first because the field reads below would otherwise fail with a
			// NullReferenceException instead of this message.
			if (parameters == null)
				throw new ArgumentException("Specify the parameters of the API.");

			double temperature = parameters.Temperature;
			int topK = parameters.TopK;
			double topP = parameters.TopP;
			int maxOutputTokens = parameters.MaxTokens;

			// Whitespace-only values count as missing, here and for the model and prompt below.
			if (apiKey == null || apiKey.Trim() == "")
			{
				throw new ArgumentException("The API key is required.");
			}

			List<string> providers = new List<string>() { "Cohere", "Gemini", "Groq", "Mistral" };

			// The match is exact and case-sensitive, so "cohere" or "Gemini " is rejected.
			if (provider == null || !providers.Contains(provider))
			{
				throw new ArgumentException("Possible values for 'provider': Cohere, Gemini, Groq, Mistral.");
			}

			if (model == null || model.Trim() == "")
			{
				throw new ArgumentException("The model is required.");
			}

			if (prompt == null || prompt.Trim() == "")
			{
				throw new ArgumentException("The prompt is required.");
			}

			if (parameters == null)
				throw new ArgumentException("Specify the parameters of the API.");

			string url = "";

			switch (provider)
			{
				case "Cohere":
					url = "https://api.cohere.com/v2/chat";
					break;
				case "Gemini":
					// Gemini carries the model and key in the URL, so no Authorization header is
					// added for it later. The model is appended unescaped.
					url = "https://generativelanguage.googleapis.com/v1beta/models/" + model + ":generateContent" + "?key=" + apiKey;
					break;
				case "Groq":
					url = "https://api.groq.com/openai/v1/chat/completions";
					break;
				case "Mistral":
					url = "https://api.mistral.ai/v1/chat/completions";
					break;
			}

			// Blocks until the reply arrives. GetAwaiter().GetResult() rethrows the original
			// exception, and the awaits inside use ConfigureAwait(false), so their continuations
			// do not need the caller's context while it waits.
			string results = generateRequest(url, provider, apiKey, model, prompt, temperature, topK, topP, maxOutputTokens).GetAwaiter().GetResult();

			// prepareResult throws when the reply holds no text, so result is never null on
			// return.
			result = prepareResult(results, provider);
		}

		#endregion GenerateText

		#region AnalyseImage

		/// <summary>
		/// This method generates text analysing a text written in an image using a LLM, which is Mistral as only Mistral allows to analyse images. Mistral is freemium.
		/// </summary>
		/// <param name="apiKey">The API key.</param>
		/// <param name="model">The model of the provider to use (i.e., pixtral-large-2411, pixtral-12b-2024-09-04).</param>
		/// <param name="encodedImage">Full image encoded in base64.</param>
		/// <param name="imageType">Type of the image to be analysed (Possible values: jpeg, jpg, png).</param>
		/// <param name="prompt">The prompt to send to the LLM.</param>
		/// <param name="parameters">Determines the parameters for API: Temperature (e.g., 0.2; NOT all providers might support this parameter), TOP-p (e.g., 0.75; the Gemini provider does not support this parameter), TOP-k (e.g., 5; NOT all providers might support this parameter), and MaxTokens (e.g., 1024; NOT all providers might support this parameter).</param>
		/// <param name="result">Result of the LLM based on the prompt.</param>
		public static void AnalyseImage(string apiKey, string model, string encodedImage, string imageType, string prompt, Parameters parameters, out string result)
		{
			if (parameters == null)
				throw new ArgumentException("Specify the parameters of the API.");

			double temperature = parameters.Temperature;
			int topK = parameters.TopK;
			double topP = parameters.TopP;
			int maxOutputTokens = parameters.MaxTokens;

			if (apiKey == null || apiKey.Trim() == "")
			{
				throw new ArgumentException("The API key is required.");
			}

			if (model == null || model.Trim() == "")
			{
				throw new ArgumentException("The model is required.");
			}

			if (encodedImage == null || encodedImage.Trim() == "")
			{
				throw new ArgumentException("The encoded image is required.");
			}

			if (imageType == null || imageType.Trim() == "")
			{
				throw new ArgumentException("The image type is required.");
			}

			// Normalised before the allow-list check, so " PNG" is accepted and sent as "png".
			imageType = imageType.ToLower().Trim();

			if (!new string[] { "jpeg", "jpg", "png" }.Contains(imageType))
			{
				throw new ArgumentException("The image type should be JPEG or PNG.");
			}

			if (prompt == null || prompt.Trim() == "")
			{
				throw new ArgumentException("The prompt is required.");
			}

			if (parameters == null)
				throw new ArgumentException("Specify the parameters of the API.");

			string url = "https://api.mistral.ai/v1/chat/completions";

			// .Result wraps any failure in an AggregateException, unlike GenerateText, which
			// rethrows it directly.
			var output = generateRequestImage(url, apiKey, model, encodedImage, imageType, prompt, temperature, topK, topP, maxOutputTokens).Result;

			result = prepareResult(output, "Mistral");
		}

		#endregion AnalyseImage

		#region Generate JSON with parameters

		// Creates JSON with parameters for API
		private static async Task<string> generateRequest(string url, string provider, string apiKey, string model, string prompt,
														  double temperature, int topK, double topP, int maxOutputTokens)
		{
			string jsonString = "";
			string json = "";

			// The full URL goes to ServiceAddress.Resolve, including the Gemini key in its query
			// string.
			var request = new HttpRequestMessage(new HttpMethod("POST"), ServiceAddress.Resolve(url));

			// Different output for each provider
			switch (provider)
			{
				case "Cohere":
					json = convertToJsonCohere(model, prompt, temperature, topK, topP, maxOutputTokens);
					request.Headers.TryAddWithoutValidation("Authorization", "Bearer " + apiKey);
					break;

				case "Gemini":
					json = convertToJsonGemini(prompt, temperature, topK, topP, maxOutputTokens);
					break;

				case "Groq":
					// Groq and Mistral get no top-k value; only Cohere and Gemini send TopK.
					json = convertToJsonGroq(model, prompt, temperature, topP, maxOutputTokens);
					request.Headers.TryAddWithoutValidation("Authorization", "Bearer " + apiKey);
					break;

				case "Mistral":
					json = convertToJsonMistral(model, prompt, temperature, topP, maxOutputTokens);
					request.Headers.TryAddWithoutValidation("Accept", "application/json");
					request.Headers.TryAddWithoutValidation("Authorization", "Bearer " + apiKey);
					break;
			}

			// This StringContent constructor sets text/plain with a UTF-8 charset; the next line
			// replaces the whole header with plain application/json.
			request.Content = new StringContent(json, Encoding.UTF8);
			request.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");

			// A non-success status becomes an ArgumentException carrying only the status code and
			// reason phrase; the response body is not read.
			var response = await httpClient.SendAsync(request).ConfigureAwait(false);
			if (response.IsSuccessStatusCode)
			{
				jsonString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
			}
			else
			{
				throw new ArgumentException(String.Format("LLM ERROR: {0}- {1}", response.StatusCode, response.ReasonPhrase));
			}

			return jsonString;
		}

		// Creates JSON with parameters for API
		private static async Task<string> generateRequestImage(string url, string apiKey, string model, string encodedImage, string imageType, string prompt,
														double temperature, int topK, double topP, int maxOutputTokens)
		{
			string jsonString = "";

			// This request uses its own client with the default timeout, not the shared two-minute
			// one.
			using (HttpClient httpClient = new HttpClient())
			{
				var request = new HttpRequestMessage(new HttpMethod("POST"), ServiceAddress.Resolve(url));

				string json = convertToJsonMistral(model, encodedImage, imageType, prompt, temperature, topP, maxOutputTokens);
				request.Headers.TryAddWithoutValidation("Accept", "application/json");
				request.Headers.TryAddWithoutValidation("Authorization", "Bearer " + apiKey);

				request.Content = new StringContent(json, Encoding.UTF8);
				request.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");

				var response = await httpClient.SendAsync(request).ConfigureAwait(false);
				if (response.IsSuccessStatusCode)
				{
					jsonString = await response.Content.ReadAsStringAsync();
				}
				else
				{
					throw new ArgumentException(String.Format("LLM ERROR: {0}- {1}", response.StatusCode, response.ReasonPhrase));
				}
			}

			return jsonString;
		}
		#endregion Generate JSON with parameters

		#region Clean result

		// Removes unwanted tokens from result
		private static string prepareResult(string result, string provider)
		{
			// The body must be a JSON object or JObject.Parse throws. Each provider nests the text
			// differently; a missing key along the chain yields null and ends in the
			// ArgumentException below.
			var jsonObject = JObject.Parse(result);

			// Different output for each provider
			switch (provider)
			{
				case "Cohere":
					result = jsonObject["message"]?["content"]?[0]?["text"]?.ToString();
					break;

				case "Gemini":
					result = jsonObject["candidates"]?[0]?["content"]?["parts"]?[0]?["text"]?.ToString();
					break;

				case "Groq":
					result = jsonObject["choices"]?[0]?["message"]?["content"]?.ToString();
					break;

				case "Mistral":
					result = jsonObject["choices"]?[0]?["message"]?["content"]?.ToString();
					break;
			}

			if (result == null)
				throw new ArgumentException("LLM ERROR: the response does not contain any generated text.");

			// Turns both the two-character text \n and real line feeds into the platform newline;
			// on Windows "a\nb" becomes "a\r\nb". Every "**" is then dropped, so "**Positive**"
			// comes out as "Positive".
			result = result.Replace("\\n", Environment.NewLine);
			result = result.Replace("\n", Environment.NewLine);
			result = result.Replace("**", "");

			return result;
		}

		#endregion Clean result

		#region Convert to JSON with parameters for providers

		// Prepare parameters to generate text using Cohere as the provider
		private static string convertToJsonCohere(string model, string prompt, double temperature, int topK, double topP, int maxOutputTokens)
		{
			Cohere.Parameters output = new Cohere.Parameters();

			List<Cohere.Message> messages = new List<Cohere.Message>();

			Cohere.Message user = new Cohere.Message();
			user.role = "user";
			user.content = prompt;

			messages.Add(user);

			output.model = model;
			output.messages = messages;
			output.temperature = temperature;
			// Cohere names top-k and top-p k and p.
			output.k = topK;
			output.p = topP;
			output.max_tokens = maxOutputTokens;
			output.stream = false;

			return JsonConvert.SerializeObject(output);
		}

		// Prepare parameters to generate text using Gemini as the provider
		private static string convertToJsonGemini(string prompt, double temperature, int topK, double topP, int maxOutputTokens)
		{
			Gemini.Parameters output = new Gemini.Parameters();

			List<Gemini.Content> contents = new List<Gemini.Content>();
			Gemini.Content content = new Gemini.Content();

			List<Gemini.Part> parts = new List<Gemini.Part>();
			Gemini.Part part = new Gemini.Part();
			part.text = prompt;

			parts.Add(part);

			content.role = "user";
			content.parts = parts;

			contents.Add(content);

			Gemini.GenerationConfig generationConfig = new Gemini.GenerationConfig();
			generationConfig.temperature = temperature;
			generationConfig.topK = topK;
			generationConfig.topP = topP;
			generationConfig.maxOutputTokens = maxOutputTokens;

			output.contents = contents;
			output.generationConfig = generationConfig;
			// safetySettings is sent as an empty array and stopSequences, never set, as null.
			output.safetySettings = new List<object>();

			return JsonConvert.SerializeObject(output);
		}

		// Prepare parameters to generate text using Groq as the provider
		private static string convertToJsonGroq(string model, string prompt, double temperature, double topP, int maxOutputTokens)
		{
			Groq.Parameters output = new Groq.Parameters();

			List<Groq.Message> messages = new List<Groq.Message>();

			Groq.Message message = new Groq.Message();
			message.role = "user";
			message.content = prompt;

			messages.Add(message);

			output.model = model;
			output.messages = messages;
			output.temperature = temperature;
			output.top_p = topP;
			output.max_completion_tokens = maxOutputTokens;
			output.stream = false;
			// stop is sent as null because the default serializer settings include null members.
			output.stop = null;

			return JsonConvert.SerializeObject(output);
		}

		// Prepare parameters to generate text using Mistral as the provider
		private static string convertToJsonMistral(string model, string prompt, double temperature, double topP, int maxOutputTokens)
		{
			Mistral.Parameters output = new Mistral.Parameters();

			List<Mistral.Message> messages = new List<Mistral.Message>();

			Mistral.Message message = new Mistral.Message();
			message.role = "user";
			message.content = prompt;

			messages.Add(message);

			output.model = model;
			output.messages = messages;
			output.temperature = temperature;
			output.top_p = topP;
			output.max_tokens = maxOutputTokens;
			output.stream = false;

			return JsonConvert.SerializeObject(output);
		}

		// Prepare parameters to generate text using Mistral and analyse images containing text
		private static string convertToJsonMistral(string model, string encodedImage, string imageType, string prompt, double temperature, double topP, int maxOutputTokens)
		{
			MistralImage.Parameters output = new MistralImage.Parameters();

			List<MistralImage.Content> contents = new List<MistralImage.Content>();
			MistralImage.Content content = new MistralImage.Content();
			content.type = "text";
			content.text = prompt;

			contents.Add(content);

			content = new MistralImage.Content();
			content.type = "image_url";
			// Gives for example "data:image/png;base64,<data>", so encodedImage must be bare
			// base64 without a data-URI prefix of its own. imageType arrives lower-case and
			// trimmed, and "jpg" stays "jpg".
			content.image_url = "data:image/" + imageType + ";base64," + encodedImage;

			contents.Add(content);

			List<MistralImage.Message> messages = new List<MistralImage.Message>();

			MistralImage.Message message = new MistralImage.Message();
			message.role = "user";
			message.content = contents;

			messages.Add(message);

			output.model = model;
			output.messages = messages;
			output.temperature = temperature;
			output.top_p = topP;
			output.max_tokens = maxOutputTokens;
			output.stream = false;

			// Ignoring nulls keeps each content item to its own field: the text part omits
			// image_url and the image part omits text. The other builders use default settings, so
			// their unset members are sent as null.
			return JsonConvert.SerializeObject(output, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
		}
		#endregion Convert to JSON with parameters for providers

		#region Classes to convert into JSON

		/// <summary>
		/// Values are copied into every request without range checks; limits are left to each
		/// provider. Groq and Mistral never receive TopK.
		/// </summary>
		public class Parameters
		{
			public int MaxTokens;
			public double Temperature;
			public int TopK;
			public double TopP;

			public Parameters(int maxTokens, double temperature, int topK, double topP)
			{
				MaxTokens = maxTokens;
				Temperature = temperature;
				TopK = topK;
				TopP = topP;
			}
		}

		/// <summary>
		/// Property names in these nested classes are serialised unchanged as JSON keys, so
		/// renaming one changes the request body the provider receives.
		/// </summary>
		class Cohere
		{
			public class Parameters
			{
				public string model { get; set; }
				public List<Message> messages { get; set; }
				public double temperature { get; set; }
				public int k { get; set; }
				public double p { get; set; }
				public int max_tokens { get; set; }
				public bool stream { get; set; }
			}

			public class Message
			{
				public string role { get; set; }
				public string content { get; set; }
			}
		}

		class Gemini
		{
			public class Parameters
			{
				public List<Content> contents { get; set; }
				public GenerationConfig generationConfig { get; set; }
				public List<object> safetySettings { get; set; }
			}

			public class Part
			{
				public string text { get; set; }
			}

			public class Content
			{
				public string role { get; set; }
				public List<Part> parts { get; set; }
			}

			public class GenerationConfig
			{
				public double temperature { get; set; }
				public int topK { get; set; }
				public double topP { get; set; }
				public int maxOutputTokens { get; set; }
				public List<object> stopSequences { get; set; }
			}
		}

		class Groq
		{
			public class Parameters
			{
				public List<Message> messages { get; set; }
				public string model { get; set; }
				public double temperature { get; set; }
				public int max_completion_tokens { get; set; }
				public double top_p { get; set; }
				public bool stream { get; set; }
				public object stop { get; set; }
			}

			public class Message
			{
				public string role { get; set; }
				public string content { get; set; }
			}
		}

		class Mistral
		{
			public class Parameters
			{
				public string model { get; set; }
				public double temperature { get; set; }
				public double top_p { get; set; }
				public int max_tokens { get; set; }
				public bool stream { get; set; }
				public List<Message> messages { get; set; }
			}

			public class Message
			{
				public string role { get; set; }
				public string content { get; set; }
			}
		}

		class MistralImage
		{
			public class Parameters
			{
				public string model { get; set; }
				public double temperature { get; set; }
				public double top_p { get; set; }
				public int max_tokens { get; set; }
				public bool stream { get; set; }
				public List<Message> messages { get; set; }
			}

			public class Message
			{
				public string role { get; set; }
				public List<Content> content { get; set; }
			}

			/// <summary>
			/// One class serves both part kinds: type "text" fills text, type "image_url" fills
			/// image_url, and the other member is left null.
			/// </summary>
			public class Content
			{
				public string type { get; set; }
				public string text { get; set; }
				public string image_url { get; set; }
			}
		}
		#endregion Classes to convert into JSON
	}
}
