using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace RENRENIA.corpus.preprocessing
	{
	/// <summary>
	/// Class with utilities to convert datasets to other formats.
	/// </summary>
	public class DatasetConversion
		{
		/// <summary>
		/// Pairs an XPath expression with the column name its matches go under in FromXMLtoCSV.
		/// </summary>
		public class XPath
			{
			public string Query;
			public string Name;

			public XPath()
				{
				}

			public XPath(string query, string name)
				{
				Query = query;
				Name = name;
				}
			}

		/// <summary>
		/// StringWriter class extended to force encoding of xml documents.
		/// 
		/// Original source code downloaded from https://stackoverflow.com/questions/34532055/how-to-change-xml-encode-from-utf-16-to-utf-8-in-c-sharp-windows-application.
		/// 
		/// Code accessed Nov. 20, 2019.
		/// </summary>
		private class StringWriterWithEncoding : StringWriter
			{
			/// <summary>
			/// StringWriter otherwise reports UTF-16. Overriding Encoding changes the encoding an
			/// XmlWriter declares in the header, while the text itself stays in the StringBuilder.
			/// </summary>
			private readonly Encoding m_Encoding;

			public StringWriterWithEncoding(StringBuilder sb, Encoding encoding) : base(sb)
				{
				this.m_Encoding = encoding;
				}
			public override Encoding Encoding
				{
				get
					{
					return m_Encoding;
					}
				}
			}

		/// <summary>
		/// converts a csv string to datatable
		/// where csv fields are tab (\t) separated.
		/// </summary>
		/// <param name="CSV">CSV label to convert.</param>
		/// <param name="dataTable">Generated datatable.</param>
		public static void ConvertCSVToDataTable(string CSV, out DataTable dataTable)
			{
			dataTable = new DataTable();
			dataTable.TableName = "dataTable";

			//
			//-------- Getting row by row information ---------
			//

			//split by carriage return
			var lines = CSV.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

			//create columns based on first row
			var columns = lines[0].Split(new[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

			// A CSV with no non-empty lines fails at lines[0]. Empty header cells are skipped, and
			// duplicate header names make Columns.Add throw.
			for (int i = 0; i < columns.Length; i++)
				dataTable.Columns.Add(columns[i], Type.GetType("System.String"));

			for (int i = 1; i < lines.Length; i++)
				{
				// Empty fields are kept so each value stays under its column. A row with fewer
				// fields than columns throws, and extra fields are ignored.
				var fields = lines[i].Split(new[] { "\t" }, StringSplitOptions.None);

				DataRow dr = dataTable.NewRow();
				for (int j = 0; j < columns.Length; j++)
					dr[j] = fields[j].ToString();

				dataTable.Rows.Add(dr);
				}
			}

		/// <summary>
		/// converts a csv string to a JSON format
		/// where csv fields are tab (\t) separated.
		/// </summary>
		/// <param name="CSV">CSV label to convert.</param>
		/// <param name="JSON">JSON output.</param>
		public static void ConvertCSVtoJSON(string CSV, out string JSON)
			{
			DataTable dt;
			ConvertCSVToDataTable(CSV, out dt);
			ConvertDataTabletoJSON(dt, out JSON);
			}

		/// <summary>
		/// converts a csv string to an XML format
		/// where csv fields are tab (\t) separated.
		/// </summary>
		/// <param name="CSV">CSV label to convert.</param>
		/// <param name="XML">XML output.</param>
		public static void ConvertCSVtoXML(string CSV, out string XML)
			{
			DataTable dt;
			ConvertCSVToDataTable(CSV, out dt);
			ConvertDataTabletoXML(dt, out XML);
			}

		/// <summary>
		/// converts a datatable to JSON format
		/// </summary>
		/// <param name="dataTable">DataTable to convert.</param>
		/// <param name="JSON">JSON output.</param>
		public static void ConvertDataTabletoJSON(DataTable dataTable, out string JSON)
			{
			// The table is serialized as an array of row objects, then wrapped as
			// {"records":[...]}.
			JSON = JsonConvert.SerializeObject(dataTable, Newtonsoft.Json.Formatting.Indented);

			JSON = "{\"records\":" + JSON + "}";
			}
		/// <summary>
		/// converts a datatable to CSV format.
		/// Columns are separated by tab (\t) characters.
		/// </summary>
		/// <param name="dataTable">DataTable to convert.</param>
		/// <param name="CSV">CSV output.</param>
		public static void ConvertDataTabletoCSV(DataTable dataTable, out string CSV)
			{
			var result = new StringBuilder();
			string[] columnNames = dataTable.Columns.Cast<DataColumn>().Select(x => x.ColumnName).ToArray();
			result.AppendLine(string.Join("\t", columnNames));

			int nrColumns = dataTable.Columns.Count;

			//creates lines with tab separated values
			foreach (DataRow row in dataTable.Rows)
				{
				string line = "";
				string sep = "";

				for (int i = 0; i < nrColumns; i++)
					{
					if (i > 0)
						sep = "\t";

					line = line + sep + row[i].ToString();
					}

				result.AppendLine(line);
				}
			CSV = result.ToString();
			}
		/// <summary>
		/// converts a datatable to XML format
		/// </summary>
		/// <param name="dataTable">DataTable to convert.</param>
		/// <param name="XML">XML output.</param>
		public static void ConvertDataTabletoXML(DataTable dataTable, out string XML)
			{
			using (StringWriter wString = new StringWriter())
				{
				// WriteXml needs a table name; tables built by ConvertCSVToDataTable are named
				// "dataTable". Passing true includes the schema in the output.
				dataTable.WriteXml(wString, true);
				XML = wString.ToString();
				}
			}

		/// <summary>
		/// converts a JSON string to csv.
		/// Columns will be tab (\t) separated.
		/// </summary>
		/// <param name="JSON">JSON string to convert.</param>
		/// <param name="CSV">CSV output.</param>
		public static void ConvertJSONtoCSV(string JSON, out string CSV)
			{
			DataTable dt;
			ConvertJSONtoDataTable(JSON, out dt);
			ConvertDataTabletoCSV(dt, out CSV);
			}

		/// <summary>
		/// converts a JSON string to csv.
		/// Columns will be tab (\t) separated.
		/// </summary>
		/// <param name="JSON">JSON string to convert.</param>
		/// <param name="queries">Queries.</param>
		/// <param name="CSV">CSV output.</param>
		public static void ConvertJSONtoCSV(string JSON, List<XPath> queries, out string CSV)
			{
			string XML;
			ConvertJSONtoXML(JSON, out XML);
			FromXMLtoCSV(XML, queries, out CSV);
			}

		/// <summary>
		/// converts a JSON string to DataTable.
		/// </summary>
		/// <param name="JSON">JSON string to convert.</param>
		/// <param name="dataTable">DataTable output.</param>
		public static void ConvertJSONtoDataTable(string JSON, out DataTable dataTable)
			{
			// The JSON is wrapped in a "root" element, so JSON with several top-level properties
			// still forms one XML document.
			XmlDocument doc = JsonConvert.DeserializeXmlNode(JSON, "root");
			dataTable = FromXmlDocumentToDataTable(doc);
			}

		/// <summary>
		/// converts a JSON string to DataTable.
		/// </summary>
		/// <param name="JSON">JSON string to convert.</param>
		/// <param name="queries">Queries.</param>
		/// <param name="dataTable">DataTable output.</param>
		public static void ConvertJSONtoDataTable(string JSON, List<XPath> queries, out DataTable dataTable)
			{
			string CSV;
			ConvertJSONtoCSV(JSON, queries, out CSV);
			ConvertCSVToDataTable(CSV, out dataTable);
			}
		/// <summary>
		/// converts a JSON string to XML.
		/// </summary>
		/// <param name="JSON">JSON string to convert.</param>
		/// <param name="XML">XML output.</param>
		public static void ConvertJSONtoXML(string JSON, out string XML)
			{
			StringBuilder sb = new StringBuilder();
			// The encoding only sets what the XML declaration states; the result is still a .NET
			// string.
			StringWriterWithEncoding sww = new StringWriterWithEncoding(sb, Encoding.GetEncoding("iso-8859-1"));

			XmlWriterSettings xws = new XmlWriterSettings();
			xws.Indent = true;
			xws.IndentChars = "\t";
			xws.NewLineChars = "\r\n";
			// Line breaks inside text content are normalized to "\r\n".
			xws.NewLineHandling = NewLineHandling.Replace;

			XmlDocument doc = JsonConvert.DeserializeXmlNode(JSON, "root");
			using (XmlWriter writer = XmlWriter.Create(sww, xws))
				{
				doc.Save(writer);
				}

			XML = sb.ToString();
			}

		/// <summary>
		/// converts a XML string to csv.
		/// Columns will be tab (\t) separated.
		/// </summary>
		/// <param name="XML">XML string to convert.</param>
		/// <param name="CSV">CSV output.</param>
		public static void ConvertXMLtoCSV(string XML, out string CSV)
			{
			DataTable dt;
			ConvertXMLtoDataTable(XML, out dt);
			ConvertDataTabletoCSV(dt, out CSV);
			}

		/// <summary>
		/// converts a XML string to csv.
		/// Columns will be tab (\t) separated.
		/// </summary>
		/// <param name="XML">XML string to convert.</param>
		/// <param name="queries">Queries.</param>
		/// <param name="CSV">CSV output.</param>
		public static void ConvertXMLtoCSV(string XML, List<XPath> queries, out string CSV)
			{
			FromXMLtoCSV(XML, queries, out CSV);
			}

		/// <summary>
		/// converts a XML string to DataTable.
		/// </summary>
		/// <param name="XML">XML string to convert.</param>
		/// <param name="dataTable">DataTable output.</param>
		public static void ConvertXMLtoDataTable(string XML, out DataTable dataTable)
			{
			using (TextReader tr = new StringReader(XML))
				{
				XmlDocument doc = new XmlDocument();
				doc.Load(tr);
				dataTable = FromXmlDocumentToDataTable(doc);
				}
			}

		/// <summary>
		/// converts a XML string to DataTable.
		/// </summary>
		/// <param name="XML">XML string to convert.</param>
		/// <param name="queries">Queries.</param>
		/// <param name="dataTable">DataTable output.</param>
		public static void ConvertXMLtoDataTable(string XML, List<XPath> queries, out DataTable dataTable)
			{
			string CSV;
			FromXMLtoCSV(XML, queries, out CSV);
			ConvertCSVToDataTable(CSV, out dataTable);
			}

		/// <summary>
		/// converts a XML string to JSON.
		/// </summary>
		/// <param name="XML">XML string to convert.</param>
		/// <param name="JSON">JSON output.</param>
		public static void ConvertXMLtoJSON(string XML, out string JSON)
			{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(XML);
			JSON = JsonConvert.SerializeXmlNode(doc, Newtonsoft.Json.Formatting.Indented);
			}

		/// <summary>
		/// converts an XmlDocument to a DataTable
		/// </summary>
		/// <param name="doc">Input XmlDocument.</param>
		/// <returns>DataTable.</returns>
		private static DataTable FromXmlDocumentToDataTable(XmlDocument doc)
			{
			var myDataSet = new DataSet();
			using (XmlReader xr = new XmlNodeReader(doc))
				myDataSet.ReadXml(xr);

			// ReadXml may infer several related tables from nested elements; only the first one is
			// returned.
			return myDataSet.Tables[0];
			}

		/// <summary>
		/// Auxiliar method to handle the conversion 
		/// from XML to a csv format where columns
		/// are separated by tab (\t) characters.
		/// </summary>
		/// <param name="XML">XML string to convert.</param>
		/// <param name="queries">XPath queries to be used in the extraction.</param>
		/// <param name="CSV">CSV output.</param>
		private static void FromXMLtoCSV(string XML, List<XPath> queries, out string CSV)
			{
			var data = new Dictionary<string, List<string>>();

			//Looping throung queries
			using (TextReader mem = new StringReader(XML))
				{
				XmlDocument document = new XmlDocument();
				document.Load(mem);

				foreach (var query in queries)
					{
					var values = new List<string>();
					foreach (XmlNode node in document.SelectNodes(query.Query))
						{
						string aux;
						// The inner text of each matched node goes through CleanDocument before it
						// is stored.
						RENRENIA.corpus.preprocessing.TextModification.CleanDocument(node.InnerText, out aux);
						values.Add(aux);
						}
					// A duplicate query name makes Add throw ArgumentException.
					data.Add(query.Name, values);
					}
				}

			//For all lists to be transformed into rows,
			// they must have the same number of elements.
			var firstElement = data.First();
			// An empty query list fails at data.First(). The first query's match count sets the
			// number of rows.
			int nrElements = firstElement.Value.Count();
			StringBuilder result = new StringBuilder();

			//putting query names as first row
			var queryNames = new List<string>();
			foreach (string key in data.Keys)
				{
				queryNames.Add(key);
				// The lists are combined by index, so every query must match the same number of
				// nodes. For example, 10 titles and 9 dates throw.
				if (data[key].Count() != nrElements)
					throw (new ArgumentException("All fields should have the same number of values."));
				}
			result.AppendLine(string.Join("\t", queryNames.ToArray()));

			for (int element = 0; element < nrElements; element++)
				{
				var column = new List<string>();

				//getting each element from all lists
				foreach (string key in data.Keys)
					{
					column.Add(data[key][element]);
					}

				//storing row into stringbuilder
				result.AppendLine(string.Join("\t", column.ToArray()));
				}

			CSV = result.ToString();
			}
		}
	}
