// Stand-in for the LLM providers (Cohere /v2/chat, Gemini :generateContent, Groq and Mistral chat completions, Mistral image input):
// the reply is built from the prompt. A prompt with a CONTEXT section and a QUESTION (retrieval augmented generation) is answered
// with the context's sentences that share most words with the question, or "I don't know." when none does. When the prompt
// shows the form of the answer (an XML element or a JSON object), the reply has that form, its placeholders filled with key
// words and sentences of the prompt's material (the text between """ or *** marks, or else the prompt itself); otherwise the
// reply sums the material up. The reply is cut to the maximum number of tokens asked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public static class Llm
    {
        public static Response Answer(Request r)
        {
            if (r.Method != "POST") return Response.Error(405, "POST expected");

            bool gemini = r.Host == "generativelanguage.googleapis.com";
            // Any key that is not blank is accepted. For Gemini the key is read only from the key
            // query parameter, so a request that sends it in the x-goog-api-key header, which
            // Gemini also accepts, gets 401 here.
            if (gemini ? string.IsNullOrEmpty(r.Q("key")) : !(r.Headers["Authorization"] ?? "").StartsWith("Bearer ") ||
                (r.Headers["Authorization"] ?? "").Trim() == "Bearer")
                return Response.Error(401, "Missing API key");

            JObject body = JObject.Parse(r.Body);
            string prompt;
            string image = null;
            int maxTokens;

            if (gemini)
            {
                // Only the text parts of contents are read; systemInstruction and non-text parts
                // are ignored.
                prompt = string.Join("\n", body["contents"].SelectMany(c => c["parts"]).Select(p => (string)p["text"]));
                maxTokens = (int?)body["generationConfig"]?["maxOutputTokens"] ?? 1000;
            }
            else
            {
                var parts = new List<string>();
                foreach (var message in body["messages"])
                {
                    if (message["content"].Type == JTokenType.Array)
                    {
                        foreach (var content in message["content"])
                        {
                            // Only a base64 data URL is described, and when there are several
                            // images the last one wins. An http(s) image URL is not fetched, so it
                            // gives "No image was received."
                            if ((string)content["type"] == "image_url")
                                image = content["image_url"].Type == JTokenType.Object ? (string)content["image_url"]["url"] : (string)content["image_url"];
                            else
                                parts.Add((string)content["text"]);
                        }
                    }
                    else
                        parts.Add((string)message["content"]);
                }
                prompt = string.Join("\n", parts);
                maxTokens = (int?)(body["max_tokens"] ?? body["max_completion_tokens"]) ?? 1000;
            }

            if (string.IsNullOrWhiteSpace(prompt)) return Response.Error(400, "Empty prompt");

            string reply = image != null ? DescribeImage(image, prompt) : Reply(prompt);
            // The cut counts words split on spaces, not the provider's tokens. The finish reasons
            // below stay COMPLETE, STOP and stop even when the reply was cut, where the providers
            // report the limit (MAX_TOKENS or length). No usage counts are returned.
            reply = Cut(reply, maxTokens);

            switch (r.Host)
            {
                case "api.cohere.com":
                    return Response.Json(new { id = Text.Id(prompt, 12), finish_reason = "COMPLETE",
                        message = new { role = "assistant", content = new[] { new { type = "text", text = reply } } } });
                case "generativelanguage.googleapis.com":
                    return Response.Json(new { candidates = new[] { new { content = new { role = "model", parts = new[] { new { text = reply } } }, finishReason = "STOP" } } });
                default:
                    return Response.Json(new { id = Text.Id(prompt, 12), @object = "chat.completion", model = (string)body["model"],
                        choices = new[] { new { index = 0, message = new { role = "assistant", content = reply }, finish_reason = "stop" } } });
            }
        }

        /// <summary>The reply to a prompt (see the top of this file).</summary>
        public static string Reply(string prompt)
        {
            Match rag = Regex.Match(prompt, @"^[ \t]*CONTEXT:(?<context>[\s\S]*?)^[ \t]*QUESTION:(?<question>.*)$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            if (rag.Success)
                return AnswerFrom(rag.Groups["context"].Value, rag.Groups["question"].Value);

            Match xml = Regex.Match(prompt, @"<(?<name>[A-Z]\w*)>[\s\S]*?</\k<name>>");
            Match json = Regex.Match(prompt, @"\{[\s\S]*\}");

            string material = Material(prompt, xml.Success ? xml.Value : json.Success ? json.Value : null);
            var filler = new Filler(material);

            if (xml.Success)
            {
                try
                {
                    XElement root = XElement.Parse(xml.Value);
                    foreach (XElement leaf in root.DescendantsAndSelf().Where(e => !e.HasElements).ToList())
                        leaf.Value = filler.For(leaf.Name.LocalName);
                    return root.ToString();
                }
                catch (System.Xml.XmlException) { }
            }

            if (json.Success)
            {
                try
                {
                    JToken root = JToken.Parse(json.Value);
                    foreach (JValue value in root.SelectTokens("..*").OfType<JValue>().Where(v => v.Type == JTokenType.String).ToList())
                        value.Value = filler.For(value.Parent is JProperty ? ((JProperty)value.Parent).Name : "text");
                    return root.ToString(Formatting.Indented);
                }
                catch (JsonException) { }
            }

            return filler.Summary();
        }

        /// <summary>The answer to a question from a context: the context's sentences that share most content words with the question.</summary>
        private static string AnswerFrom(string context, string question)
        {
            var asked = contentWords(question);
            var scored = Text.Sentences(context)
                .Select(sentence => new { sentence, score = contentWords(sentence).Count(w => asked.Any(a => a == w || Math.Min(a.Length, w.Length) >= 3 && (a.StartsWith(w) || w.StartsWith(a)))) })
                .Where(x => x.score > 0).ToList();
            if (scored.Count == 0) return "I don't know.";
            return string.Join(" ", scored.Where(x => x.score == scored.Max(y => y.score)).Select(x => x.sentence));
        }

        private static List<string> contentWords(string text)
        {
            return Text.Tokens(text).Where(t => t.Length >= 3 && t.All(char.IsLetter) && !Text.IsStopWord(t)).Select(t => t.ToLowerInvariant()).Distinct().ToList();
        }

        /// <summary>The text the prompt is about: what stands between """ (or ***) marks, or else the prompt without the form of the answer.</summary>
        public static string Material(string prompt, string template)
        {
            var quoted = Regex.Matches(prompt, "\"\"\"(?<m>[\\s\\S]*?)\"\"\"|\\*\\*\\*(?<m>[\\s\\S]*?)\\*\\*\\*").Cast<Match>().Select(m => m.Groups["m"].Value).ToList();
            if (quoted.Count > 0) return string.Join("\n", quoted);
            return template == null ? prompt : prompt.Replace(template, " ");
        }

        private static string Cut(string reply, int maxTokens)
        {
            var words = reply.Split(new[] { ' ' }, StringSplitOptions.None);
            return maxTokens > 0 && words.Length > maxTokens ? string.Join(" ", words.Take(maxTokens)) : reply;
        }

        private static string DescribeImage(string dataUrl, string prompt)
        {
            Match m = Regex.Match(dataUrl, @"^data:image/(\w+);base64,(.*)$", RegexOptions.Singleline);
            if (!m.Success) return "No image was received.";

            byte[] bytes = Convert.FromBase64String(m.Groups[2].Value);
            string description;
            try
            {
                using (var stream = new MemoryStream(bytes))
                using (var bitmap = new Bitmap(stream))
                {
                    long red = 0, green = 0, blue = 0;
                    int step = Math.Max(1, Math.Max(bitmap.Width, bitmap.Height) / 64), n = 0;
                    for (int y = 0; y < bitmap.Height; y += step)
                        for (int x = 0; x < bitmap.Width; x += step)
                        {
                            Color c = bitmap.GetPixel(x, y);
                            red += c.R; green += c.G; blue += c.B; n++;
                        }
                    red /= n; green /= n; blue /= n;
                    string colour = Math.Max(red, Math.Max(green, blue)) - Math.Min(red, Math.Min(green, blue)) < 32
                        ? ((red + green + blue) / 3 > 127 ? "light grey" : "dark grey")
                        : red >= green && red >= blue ? "reddish" : green >= blue ? "greenish" : "bluish";
                    description = "The image is a " + m.Groups[1].Value.ToUpperInvariant() + " picture of " + bitmap.Width + " x " + bitmap.Height +
                        " pixels, mostly " + colour + " (mean colour " + red + ", " + green + ", " + blue + ").";
                }
            }
            catch (ArgumentException)
            {
                description = "The image (" + m.Groups[1].Value + ", " + bytes.Length + " bytes) could not be read.";
            }

            var keys = Text.KeyWords(prompt, 3);
            return description + (keys.Count > 0 ? " Asked about: " + string.Join(", ", keys) + "." : "");
        }

        /// <summary>Fills the placeholders of a form with key words and sentences of the material, each one once while they last.</summary>
        private class Filler
        {
            private readonly List<string> keys;
            private readonly List<string> sentences;
            private int nextKey, nextSentence;

            public Filler(string material)
            {
                keys = Text.KeyWords(material, 20);
                if (keys.Count == 0) keys.Add("topic");
                sentences = Text.Sentences(material).Where(s => s.Length >= 20 && s.IndexOfAny(new[] { '<', '>', '{', '}', '[', ']' }) < 0).ToList();
            }

            private static readonly string[] shortFields = { "name", "query", "title", "keyword", "label", "theme", "topic" };

            public string For(string field)
            {
                if (shortFields.Contains(field.ToLowerInvariant()))
                {
                    string phrase = keys[nextKey % keys.Count] + " " + keys[(nextKey + 1) % keys.Count];
                    nextKey += 2;
                    return keys.Count == 1 ? keys[0] : phrase;
                }

                string key = keys[nextKey++ % keys.Count];
                string sentence = sentences.Skip(nextSentence).FirstOrDefault(s => s.ToLowerInvariant().Contains(key))
                    ?? sentences.Skip(nextSentence).FirstOrDefault();
                if (sentence != null)
                {
                    nextSentence = sentences.IndexOf(sentence, nextSentence) + 1;
                    return sentence;
                }
                return Text.Capitalize(key) + " is one of the main points of the text, together with " +
                    string.Join(" and ", keys.Where(k => k != key).Take(2)) + ".";
            }

            public string Summary()
            {
                string summary = "The text is mainly about " + string.Join(", ", keys.Take(3)) + ".";
                var chosen = sentences.Where(s => keys.Take(3).Any(k => s.ToLowerInvariant().Contains(k))).Take(2).ToList();
                return chosen.Count == 0 ? summary : summary + "\n\n" + string.Join("\n", chosen);
            }
        }
    }
}
