/*
 * Round-trips a small word list among CSV, JSON and XML in all six directions. convert acts like
 * the tool: it reads a file with Files.ReadText, applies a conversion delegate and writes the
 * result in ISO-8859-1 beside the input. The order of calls matters, because the JSON→ and XML→
 * conversions read the files that the first two conversions wrote.
 */
using System.IO;
using System.Text;
using RENRENIA.corpus.preprocessing;
using RENRENIA.data;
using Xunit;

namespace TexMiLAB.Tests.NLP
{
    public class DatasetConversionTests
    {
        /// <summary>
        /// Fields are tab-separated, and "niños" and "niño" check that non-ASCII letters survive
        /// each hop.
        /// </summary>
        private const string csv = "word\tlemma\tfreq\nniños\tniño\t2\nhouses\thouse\t1\n";

        // As the Dataset conversion tool does: read the file, convert, save the result next to it
        private static string convert(string folder, string input, string output, System.Func<string, string> conversion)
        {
            Files.ReadText(Path.Combine(folder, input), out string text);
            string result = conversion(text);
            // Latin-1 writes ñ as a single byte, the same encoding used for the input file in the
            // test.
            File.WriteAllText(Path.Combine(folder, output), result, Encoding.GetEncoding("iso-8859-1"));
            return output;
        }

        [Fact]
        public void ConvertsADatasetBetweenCsvJsonAndXmlInAllSixDirections()
        {
            string folder = TestFolder.Create();
            File.WriteAllText(Path.Combine(folder, "words.csv"), csv, Encoding.GetEncoding("iso-8859-1"));

            // each conversion reads the file another one saved
            convert(folder, "words.csv", "a.json", t => { DatasetConversion.ConvertCSVtoJSON(t, out string r); return r; });
            convert(folder, "words.csv", "b.xml", t => { DatasetConversion.ConvertCSVtoXML(t, out string r); return r; });
            // a.json and b.xml must already exist from the two conversions above.
            convert(folder, "a.json", "a.csv", t => { DatasetConversion.ConvertJSONtoCSV(t, out string r); return r; });
            convert(folder, "b.xml", "b.csv", t => { DatasetConversion.ConvertXMLtoCSV(t, out string r); return r; });
            convert(folder, "a.json", "c.xml", t => { DatasetConversion.ConvertJSONtoXML(t, out string r); return r; });
            convert(folder, "b.xml", "c.json", t => { DatasetConversion.ConvertXMLtoJSON(t, out string r); return r; });

            Files.ReadText(Path.Combine(folder, "a.json"), out string json);
            Files.ReadText(Path.Combine(folder, "b.xml"), out string xml);
            Files.ReadText(Path.Combine(folder, "a.csv"), out string fromJson);
            Files.ReadText(Path.Combine(folder, "b.csv"), out string fromXml);
            Files.ReadText(Path.Combine(folder, "c.xml"), out string xmlFromJson);
            Files.ReadText(Path.Combine(folder, "c.json"), out string jsonFromXml);
            Assert.Contains("\"word\": \"niños\"", json);
            Assert.Contains("<lemma>house</lemma>", xml);
            // Line endings are normalised to '\n', so a CSV round trip must give back the exact
            // text, trailing newline included.
            Assert.Equal(csv, fromJson.Replace("\r\n", "\n"));
            Assert.Equal(csv, fromXml.Replace("\r\n", "\n"));
            // XML made from JSON is expected to use CRLF and two tabs of indentation before each
            // field.
            Assert.Contains("<records>\r\n\t\t<word>niños</word>", xmlFromJson);
            Assert.Contains("\"lemma\": \"niño\"", jsonFromXml);
            // A third hop, CSV → JSON → XML → CSV, must also reproduce the input.
            DatasetConversion.ConvertXMLtoCSV(xmlFromJson, out string back);
            Assert.Equal(csv, back.Replace("\r\n", "\n"));
        }
    }
}
