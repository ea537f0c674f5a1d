/*
 * Checks API.Call, which fetches URLs and pulls values out with XPath queries into a CSV that
 * DataMisc.ConvertCSVToTable reads back. Each query pairs a path with the name of the column it
 * fills. The JSON test addresses records under /root, and the XML test uses the document's own
 * elements. StandIn.Start() runs before each call that names a URL.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENRENIA.corpus.compilation;
using RENRENIA.corpus.preprocessing;
using RENRENIA.data;
using Xunit;

namespace TexMiLAB.Tests.Services
{
    public class ApiHarvestTests
    {
        [Fact]
        public void HarvestsJsonRecordsOverARangeOfUrls()
        {
            StandIn.Start();
            var queries = new List<DatasetConversion.XPath> { new DatasetConversion.XPath("/root/items/title", "title"), new DatasetConversion.XPath("/root/items/value", "value") };

            // Two pages are fetched with a delay of 1 between them, and rows from both land in one
            // table.
            API.Call(new[] { "https://data.example.org/api/rivers?page=1", "https://data.example.org/api/rivers?page=2" }, queries, 1, out string result);

            DataMisc.ConvertCSVToTable(result, out DataTable table);
            Assert.Equal(new[] { "ID", "title", "value" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            // Enumerable.Range(4, 6) yields 4 to 9, so six titles are expected, from "Rivers
            // record 4" to "Rivers record 9", in page order.
            Assert.Equal(Enumerable.Range(4, 6).Select(n => "Rivers record " + n).ToArray(), table.Rows.Cast<DataRow>().Select(r => r["title"].ToString()).ToArray());
            // ID numbers the rows from 1, so the sixth row has ID 6.
            Assert.Equal("6", table.Rows[5]["ID"].ToString());
        }

        [Fact]
        public void HarvestsXmlRecordsFromOneUrl()
        {
            StandIn.Start();
            var queries = new List<DatasetConversion.XPath> { new DatasetConversion.XPath("/response/item/title", "title") };

            API.Call("https://data.example.org/api/lakes.xml?page=0", queries, out string result);

            DataMisc.ConvertCSVToTable(result, out DataTable table);
            Assert.Equal(new[] { "Lakes record 1", "Lakes record 2", "Lakes record 3" }, table.Rows.Cast<DataRow>().Select(r => r["title"].ToString()).ToArray());
        }

        [Fact]
        public void TheDelayBetweenUrlsIsAtLeastOneSecond()
        {
            // A delay of 0 must throw ArgumentException.
            Assert.Throws<System.ArgumentException>(() => API.Call(new[] { "https://data.example.org/api/rivers" }, new List<DatasetConversion.XPath>(), 0, out string result));
        }
    }
}
