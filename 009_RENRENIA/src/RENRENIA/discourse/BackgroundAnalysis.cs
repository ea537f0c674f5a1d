/*
 * Builds a background study for a domain and location in stages whose outputs feed one another.
 * GenerateContext asks an LLM for historical, political, economic and social descriptions and
 * wraps them in a Contexts XML document. GetQueries asks an LLM for search queries and filters
 * them against a language's functional-word list into an id/query table. GetBibliography runs each
 * query through OpenAlex, keeps each work once and ranks works by score. Display reads the context
 * XML, the query table and the bibliography table back by element and column names and renders one
 * plain-text report.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RENRENIA.api;
using RENRENIA.data;
using System.Data;

namespace RENRENIA.discourse
{
	public class BackgroundAnalysis {

		/// <summary>
		/// Makes one LLM call per context and fills the template placeholders [DOMAIN], [LOCATION],
		/// [CONTEXT] and [EXAMPLES]. Sample texts in examples are keyed by the lowercase context
		/// name, such as "historical". A null dictionary or a missing key leaves [EXAMPLES] blank.
		/// </summary>
		public static void GenerateContext(Dictionary<string, string> examples, Discourse.Parameters parameters, string resourcesPath, out string result)
		{
			if (parameters == null)
			{
				throw new ArgumentException("The Parameters should not be null.");
			}

			// Reading prompt

			string prompt;

			Files.ReadText(resourcesPath + "prompts\\cda\\background1.txt", out prompt);

			prompt = prompt.Replace("[DOMAIN]", parameters.domain);
			prompt = prompt.Replace("[LOCATION]", parameters.location);

			// Generating contexts

			LLM.Parameters LLMParams = new LLM.Parameters(4000, 0.8, 40, 0.8);

			// The order matters: texts[i] is written into the Historical, Political, Economic and
			// Social elements by position. Each name is also the JSON key read from the reply.
			string[] names = { "historical", "political", "economic", "social" };

			string[] texts = new string[4];

			for(int i = 0; i < names.Length; i++)
			{
				string name = names[i];

				// Each context gets a fresh copy, so the shared template keeps its [CONTEXT] and
				// [EXAMPLES] placeholders for the next pass.
				string prompt2 = prompt.Replace("[CONTEXT]", name);

				string examples2 = "";

				if(examples != null && examples.ContainsKey(name))
				{
					examples2 = "Here is a sample of the description of the " + name + " context:" + Environment.NewLine + Environment.NewLine +
						"***" + Environment.NewLine + examples[name] + Environment.NewLine + "***" + Environment.NewLine + Environment.NewLine;
				}
				
				prompt2 = prompt2.Replace("[EXAMPLES]", examples2);
				
				string text;
				
				LLM.GenerateText(parameters.api.LLM.key, parameters.api.LLM.provider, parameters.api.LLM.model, prompt2, LLMParams, out text);

				// Collapses each run of two or more line breaks into one. For example, "a\n\n\nb"
				// becomes "a", a single NewLine, then "b".
				text = Regex.Replace(text, @"(\r\n|\r|\n){2,}", Environment.NewLine);
				
				string json = Discourse.extractJson(text);

				// When the reply holds parsable JSON, only the value under the context name is
				// kept. Otherwise the whole cleaned reply is used as the text.
				if(json != null)
				{
					JObject jsonObject = JObject.Parse(json);

					texts[i] = jsonObject[names[i]].ToString();
				}
				else
				{
					texts[i] = text;
				}
			}

			// Create XML document

			XDocument doc = new XDocument(
				new XDeclaration("1.0", "UTF-8", null),
				new XElement("Contexts",
					new XElement("Historical", texts[0]),
					new XElement("Political", texts[1]),
					new XElement("Economic", texts[2]),
					new XElement("Social", texts[3])
				)
			);

			// XDocument.ToString leaves out the XML declaration, so the result starts at the
			// Contexts element.
			result = doc.ToString(SaveOptions.None);

			// Element text goes through escapeSpecialChars. Display later passes the finished
			// report through recoverSpecialChars.
			result = Discourse.escapeSpecialChars(result);
		}

		/// <summary>
		/// Makes a single LLM call and keeps only the Queries element of the reply. The stop list
		/// comes from a file named after parameters.language, for example eng_functional.txt.
		/// </summary>
		public static void GetQueries(Discourse.Parameters parameters, string resourcesPath, out string result)
		{
			if (parameters == null)
			{
				throw new ArgumentException("The Parameters should not be null.");
			}

			// Reading prompt

			string prompt;

			Files.ReadText(resourcesPath + "prompts\\cda\\background2.txt", out prompt);

			prompt = prompt.Replace("[DOMAIN]", parameters.domain);
			prompt = prompt.Replace("[LOCATION]", parameters.location);

			// Getting result

			string text = Discourse.getLLMResult(prompt, parameters);

			// extractXml returns an empty string when the reply has no Queries element.
			// XmlDocument.LoadXml in getQueries throws on that.
			string xml = Discourse.extractXml(text, "Queries");

			List<string> stopList;

			Files.ReadLines(resourcesPath + "others\\words\\" + parameters.language + "_functional.txt", out stopList);

			result = getQueries(xml, stopList);
		}

		/// <summary>
		/// Reads the "query" column of each row and searches OpenAlex with it. A work found by
		/// several queries keeps the score of the first query that found it. It also keeps that
		/// query's pointer, which is the row position plus one, such as "[2] ", not the id column.
		/// </summary>
		public static void GetBibliography(string queries, OpenAlex.InputParameters parameters, out string result)
		{
			if (queries == null || queries.Trim().Length == 0)
			{
				throw new ArgumentException("At least one query is required.");
			}

			if (parameters == null)
			{
				throw new ArgumentException("The Parameters should not be null.");
			}

			Dictionary<string, OpenAlex.OutputParameters> records = new Dictionary<string, OpenAlex.OutputParameters>();
			Dictionary<string, double> scores = new Dictionary<string, double>();
			Dictionary<string, string> pointers = new Dictionary<string, string>();

			DataTable table;

			DataMisc.ConvertCSVToTable(queries, out table);

			for (int i = 0; i < table.Rows.Count; i++)
			{
				List<OpenAlex.OutputParameters> findings;

				OpenAlex.Search(table.Rows[i]["query"].ToString(), parameters, out findings);

				foreach (OpenAlex.OutputParameters finding in findings)
				{
					string id = finding.id;

					double score = finding.score;

					if (!records.ContainsKey(id))
					{
						records.Add(id, finding);
						scores.Add(id, score);
						pointers.Add(id, "[" + (i + 1).ToString() + "] ");
					}
				}
			}

			// Sorting by score

			scores = scores.OrderByDescending(pair => pair.Value).ToDictionary(pair => pair.Key, pair => pair.Value);

			// Creating report table

			int record = 1;

			StringBuilder builder = new StringBuilder();

			// Record numbers start at 1 and follow the ranked order, not the order in which works
			// were found.
			foreach (string id in scores.Keys)
			{
				OpenAlex.OutputParameters finding = records[id];

				string line = record.ToString() + "\t" + finding.id + "\t" + finding.doi + "\t" + finding.title + "\t" + finding.year + "\t" + finding.type +
					"\t" + finding.source + "\t" + finding.score + "\t" + pointers[id];

				builder.AppendLine(line);

				record++;
			}

			result = builder.ToString().Trim();

			// The header is added only when at least one work was found. With no findings the
			// result stays empty, which Display prints as [NONE].
			if (result.Length > 0)
			{
				result = "record" + "\t" + "id" + "\t" + "doi" + "\t" + "title" + "\t" + "year" + "\t" + "type" +
					"\t" + "source" + "\t" + "score" + "\t" + "query" + Environment.NewLine + result;
			}
		}

		/// <summary>
		/// The context must pass DataMisc.ValidateXml. Its root should have at most four child
		/// elements, because only the labels a to d exist, matching what GenerateContext produces.
		/// </summary>
		public static void Display(string context, string queries, string bibliography, out string report)
		{
			if (context == null || context.Trim().Length == 0)
			{
				throw new ArgumentException("The Context should not be empty.");
			}

			bool valid;

			DataMisc.ValidateXml(context, out valid);

			if (!valid)
			{
				throw new ArgumentException("The XML structure of the result is NOT valid." + Environment.NewLine +
					"Modify/delete the 'background.xml' file in the qualitative folder," + Environment.NewLine +
					"and then generate the thematic analysis again.");
			}

			StringBuilder builder = new StringBuilder();

			builder.AppendLine("Report of the Background Analysis" + Environment.NewLine);
			builder.AppendLine("1- Contexts" + Environment.NewLine);

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(context);

			XmlNode root = doc.DocumentElement;

			string[] labels = { "a", "b", "c", "d" };

			int l = 0;

			foreach (XmlNode node in root.ChildNodes)
			{
				string name = node.Name;

				// The heading uses the element name, for example "b) Political Context".
				builder.AppendLine(labels[l] + ") " + name + " Context" + Environment.NewLine);
				builder.AppendLine(node.InnerText.Trim());
				builder.AppendLine();

				l++;
			}

			builder.AppendLine("2- Queries for reference searches" + Environment.NewLine);

			DataTable table1;

			DataMisc.ConvertCSVToTable(queries, out table1);

			for (int i = 0; i < table1.Rows.Count; i++)
			{
				DataRow line = table1.Rows[i];

				// Reads the "id" and "query" columns that getQueries writes, giving lines such as
				// "[1] rural land tenure".
				builder.AppendLine(line["id"].ToString() + " " + line["query"].ToString());
			}

			builder.AppendLine();

			builder.AppendLine("3- References" + Environment.NewLine);

			// Only an exactly empty string counts as no bibliography.
			if (bibliography == "")
			{
				builder.AppendLine("[NONE]" + Environment.NewLine);
			}
			else
			{
				DataTable table2;

				DataMisc.ConvertCSVToTable(bibliography, out table2);

				foreach (DataRow record in table2.Rows)
				{
					builder.AppendLine("#" +  record["record"].ToString());
					builder.AppendLine("ID: " + record["id"].ToString());
					builder.AppendLine("DOI: " + record["doi"].ToString());
					builder.AppendLine("TITLE: " + record["title"].ToString());
					builder.AppendLine("YEAR: " + record["year"].ToString());
					builder.AppendLine("TYPE: " + record["type"].ToString());
					builder.AppendLine("SOURCE: " + record["source"].ToString());
					builder.AppendLine("SCORE: " + record["score"].ToString());
					builder.AppendLine("QUERY: " + record["query"].ToString());
					builder.AppendLine();
				}
			}

			report = builder.ToString().Trim();

			// Undoes the escaping of special characters and also strips every asterisk from the
			// report.
			report = Discourse.recoverSpecialChars(report);
		}

		/// <summary>
		/// Removes every character that is not a letter, whitespace or hyphen, then splits on
		/// spaces only. It drops words shorter than three characters and exact, case-sensitive
		/// stop-list matches. For example, "Water in the Andes, 1990s" with "the" listed gives
		/// "Water Andes". It returns null when no word survives.
		/// </summary>
		private static string filterQuery(string query, List<string> stopList)
		{
			string query2 = Regex.Replace(query, @"[^\p{L}\s-]", "");

			string[] words = query2.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

			List<string> words2 = new List<string>();

			foreach (string word in words)
			{
				if (word.Length < 3)
				{
					continue;
				}
				else if(!stopList.Contains(word))
				{
					words2.Add(word);
				}
			}

			if(words2.Count == 0)
			{
				return null;
			}

			return String.Join(" ", words2);
		}

		/// <summary>
		/// Collects every Query element at any depth, trims it and filters it. Duplicates are
		/// compared after filtering. Ids count only the kept queries, so dropped ones leave no
		/// gaps: "[1]", "[2]" and so on.
		/// </summary>
		private static string getQueries(string xml, List<string> stopList)
		{
			StringBuilder builder = new StringBuilder();

			List<string> records = new List<string>();

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);

			XmlNodeList queries = doc.GetElementsByTagName("Query");

			int record = 1;

			foreach(XmlNode queryNode in queries)
			{
				string query = queryNode.InnerText.Trim(new char[] { ' ', '\t', '\r', '\n' });

				query = filterQuery(query, stopList);

				if(query != null && query.Length > 0 && !records.Contains(query))
				{
					builder.AppendLine("[" + record.ToString() + "]" + "\t" + query);

					records.Add(query);

					record++;
				}
			}

			string text = builder.ToString().Trim();

			// An empty result gets no header, so no surviving query yields an empty string.
			if(text.Length > 0)
			{
				text = "id" + "\t" + "query" + Environment.NewLine + text;
			}

			return text;
		}

	}
}
