/*
 * Shared helpers for the discourse steps. They provide parameter classes that carry language,
 * domain, location and API keys, an LLM wrapper with fixed generation settings, and extraction of
 * JSON or a named XML element from free-form model replies. Other helpers read themes from XML and
 * turn language codes into names. A matching pair escapes and restores XML special characters in
 * text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace RENRENIA.discourse {
	public class Discourse {
		public class LLM {
			public string provider { get; set; }
			public string model { get; set; }
			public string key { get; set; }
		}

		public class Keys {
			public LLM LLM { get; set; }
			public string OpenAlex { get; set; }
		}

		public class Parameters {
			public string language { get; set; }
			public string description { get; set; }
			public string domain { get; set; }
			public string location { get; set; }
			public Keys api { get; set; }
		}

		/// <summary>
		/// Each run of characters after a '&gt;' up to the next '&lt;' is treated as element text,
		/// and its special characters are escaped while tags stay untouched. For example,
		/// "&lt;a&gt;x &amp; y&lt;/a&gt;" becomes "&lt;a&gt;x &amp;amp; y&lt;/a&gt;". Text before
		/// the first '&gt;' or after the last '&lt;' is left as is.
		/// </summary>
		public static string escapeSpecialChars(string xml) {
			xml = Regex.Replace(xml, @">([^<]+)<", match => {
				string content = match.Groups[1].Value;
				string escaped = content
					.Replace("&", "&amp;")
					.Replace("<", "&lt;")
					.Replace(">", "&gt;")
					.Replace("\"", "&quot;")
					.Replace("'", "&apos;");
				return ">" + escaped + "<";
			});

			return xml;
		}

		/// <summary>
		/// The greedy pattern with Singleline spans from the first '{' to the last '}', across
		/// newlines. That span is returned only if it parses whole as JSON. For example, "Result:
		/// {"a":1} done" yields {"a":1}. Two separate objects produce one span that fails to parse,
		/// and any parse error returns null.
		/// </summary>
		public static string extractJson(string input) {
			if (string.IsNullOrEmpty(input)) {
				return null;
			}

			// Regular expression pattern to match the JSON structure
			string pattern = @"\{.*\}";

			// Find the first match of the pattern in the input string
			Match match = Regex.Match(input, pattern, RegexOptions.Singleline);

			// If a match is found, return it
			if (match.Success) {
				try {
					string possibleJson = match.Value;

					JToken.Parse(possibleJson);

					return possibleJson;
				}
				catch {
					return null;
				}
			}
			else {
				// If no match is found, return null
				return null;
			}
		}

		/// <summary>
		/// Returns the text from the first "&lt;Root" through the '&gt;' that closes the last
		/// "&lt;/Root". A preceding &lt;?xml ...?&gt; declaration is included when it ends before
		/// the start tag. Null or empty input gives null, and a missing root gives an empty string.
		/// </summary>
		public static string extractXml(string input, string rootElementName) {
			if (string.IsNullOrEmpty(input)) {
				return null;
			}

			string startMarker = "<" + rootElementName;
			string endMarker = "</" + rootElementName;

			int start = input.IndexOf(startMarker, StringComparison.Ordinal);

			if (start < 0) {
				return string.Empty;
			}

			// Verify the character after the root name is the start of a valid tag
			int nameEnd = start + startMarker.Length;

			// Only the first occurrence is checked. With "Queries", a reply beginning
			// "<QueriesList" returns empty even if a real "<Queries>" follows.
			if (nameEnd < input.Length && input[nameEnd] != '>' && input[nameEnd] != '/' && !char.IsWhiteSpace(input[nameEnd])) {
				return string.Empty;
			}

			int xmlStart = start;
			// This LastIndexOf overload searches backward from start, so it finds the nearest
			// declaration before the root tag.
			int piStart = input.LastIndexOf("<?xml", start, StringComparison.Ordinal);
			if (piStart >= 0) {
				int piEnd = input.IndexOf("?>", piStart + 5, StringComparison.Ordinal);
				if (piEnd >= 0 && piEnd < start) {
					xmlStart = piStart;
				}
			}

			int endNameIndex = input.LastIndexOf(endMarker, StringComparison.Ordinal);

			if (endNameIndex < start) {
				return string.Empty;
			}

			int end = input.IndexOf('>', endNameIndex + endMarker.Length);

			if (end < 0) {
				return string.Empty;
			}

			return input.Substring(xmlStart, (end - xmlStart) + 1);
		}

		/// <summary>
		/// Uses the same fixed generation settings as GenerateContext. It escapes element text in
		/// the reply so that characters such as '&amp;' do not break XML parsing later.
		/// </summary>
		public static string getLLMResult(string prompt, Parameters parameters) {
			RENRENIA.api.LLM.Parameters LLMParams = new RENRENIA.api.LLM.Parameters(4000, 0.8, 40, 0.8);

			string output;

			RENRENIA.api.LLM.GenerateText(parameters.api.LLM.key, parameters.api.LLM.provider, parameters.api.LLM.model, prompt, LLMParams, out output);

			output = escapeSpecialChars(output);

			return output;
		}

		/// <summary>
		/// Streams the XML and pairs each Name with a Description at depth 2, a direct child of
		/// PrimaryTheme under the root. It emits "Name: Description" as soon as both are set, in
		/// either order. ReadElementContentAsString already moves the reader to the next node, so
		/// the advanced flag skips the next Read to avoid passing over that node.
		/// </summary>
		public static List<string> getThemes(string themes) {
			List<string> list = new List<string>();

			using (StringReader reader = new StringReader(themes))
			using (XmlReader xmlReader = XmlReader.Create(reader)) {
				string currentName = null;
				string currentDescription = null;

				bool advanced = false;

				while (advanced || xmlReader.Read()) {
					advanced = false;

					if (xmlReader.NodeType == XmlNodeType.Element) {
						if (xmlReader.Name == "PrimaryTheme") {
							// Reset state for new theme
							currentName = null;
							currentDescription = null;
						}
						else if (xmlReader.Name == "Name") {
							currentName = xmlReader.ReadElementContentAsString();
							advanced = true;
						}
						else if (xmlReader.Name == "Description" && xmlReader.Depth == 2) {
							// Primary description (PrimaryTheme > Description)
							currentDescription = xmlReader.ReadElementContentAsString();
							advanced = true;
						}

						if (currentName != null && currentDescription != null) {
							list.Add(currentName + ": " + currentDescription);
							currentName = null;
							currentDescription = null;
						}
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Only "eng" and "spa" are recognised. Any other code, or null, gives an empty string.
		/// </summary>
		public static string identifyLanguage(string code) {
			string language = "";

			if (code == "eng") {
				language = "English";
			}
			else if (code == "spa") {
				language = "Spanish";
			}

			return language;
		}

		/// <summary>
		/// Reverses escapeSpecialChars and also removes every asterisk in the text.
		/// </summary>
		public static string recoverSpecialChars(string text) {
			text = text.Replace("&amp;", "&")
				.Replace("&lt;", "<")
				.Replace("&gt;", ">")
				.Replace("&quot;", "\"")
				.Replace("&apos;", "'")
				.Replace("*", "");

			return text;
		}
	}
}
