using HtmlAgilityPack;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using RENRENIA.data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace RENRENIA.corpus.compilation
{
    /// <summary>
    /// Scrapes web pages: saves their main text, or extracts fields (XPath queries) from the repeated nodes of static
    /// pages (HTML as served) and dynamic pages (HTML after the browser runs the page's JavaScript).
    /// </summary>
    public static class WebScraper
    {
        /// <summary>
        /// Saves the main text of each web page in a text file (1.txt, 2.txt...).
        /// </summary>
        /// <param name="urls">URLs of the web pages.</param>
        /// <param name="delay">Seconds to wait between two pages.</param>
        /// <param name="destinationPath">Folder where the files are saved.</param>
        public static void SaveWebContent(string[] urls, int delay, string destinationPath)
        {
            checkInput(urls, delay);

            string[] names = getFileNames(urls.Length, ".txt");

            for (int i = 0; i < urls.Length; i++)
            {
                string html = getStaticHTML(urls[i]);

                string text = null;
                try
                {
                    SmartReader.Article article = SmartReader.Reader.ParseArticle(urls[i], html, null);
                    if (article.IsReadable && !string.IsNullOrWhiteSpace(article.TextContent))
                    {
                        text = (string.IsNullOrWhiteSpace(article.Title) ? "" : article.Title.Trim() + Environment.NewLine + Environment.NewLine) +
                            article.TextContent.Trim();
                    }
                }
                catch (Exception)
                {
                    text = null;
                }

                if (text == null)
                {
                    var doc = new HtmlDocument();
                    doc.LoadHtml(html);
                    foreach (var node in doc.DocumentNode.SelectNodes("//script|//style") ?? Enumerable.Empty<HtmlNode>())
                    {
                        node.Remove();
                    }
                    var body = doc.DocumentNode.SelectSingleNode("//body") ?? doc.DocumentNode;
                    text = Regex.Replace(HtmlEntity.DeEntitize(body.InnerText), @"[ \t]*(\r?\n[ \t]*)+", Environment.NewLine).Trim();
                }

                Editor.Overwrite(text, Path.Combine(destinationPath, names[i]));

                wait(i, urls.Length, delay);
            }
        }

        /// <summary>
        /// Extracts fields from the reference nodes of static web pages and saves one table per page (1.csv, 2.csv...).
        /// </summary>
        /// <param name="urls">URLs of the web pages.</param>
        /// <param name="refNode">XPath query of the reference (repeated) node, e.g. //div[@class='item'].</param>
        /// <param name="nameFields">Name of each field and its XPath query, relative to the reference node (e.g., .//h2, ./a/@href).</param>
        /// <param name="delay">Seconds to wait between two pages.</param>
        /// <param name="destinationPath">Folder where the files are saved.</param>
        public static void SaveStaticHTML(string[] urls, string refNode, Dictionary<string, string> nameFields, int delay, string destinationPath)
        {
            checkInput(urls, delay, refNode, nameFields);

            string[] names = getFileNames(urls.Length, ".csv");

            for (int i = 0; i < urls.Length; i++)
            {
                DataTable table = extractFields(getStaticHTML(urls[i]), refNode, nameFields);

                saveTable(table, Path.Combine(destinationPath, names[i]));

                wait(i, urls.Length, delay);
            }
        }

        /// <summary>
        /// Extracts fields from the reference nodes of dynamic web pages (rendered by a browser) and saves one table per page (1.csv, 2.csv...).
        /// </summary>
        /// <param name="urls">URLs of the web pages.</param>
        /// <param name="refNode">XPath query of the reference (repeated) node.</param>
        /// <param name="nameFields">Name of each field and its XPath query, relative to the reference node.</param>
        /// <param name="delay">Seconds to wait between two pages.</param>
        /// <param name="showConsole">Whether to show the console of the browser driver.</param>
        /// <param name="resourcesPath">Path to the working space of RENRENIA (the browser driver may be placed in others\chromedriver).</param>
        /// <param name="destinationPath">Folder where the files are saved.</param>
        public static void SaveDynamicHTML(string[] urls, string refNode, Dictionary<string, string> nameFields, int delay, bool showConsole,
            string resourcesPath, string destinationPath)
        {
            checkInput(urls, delay, refNode, nameFields);

            string[] names = getFileNames(urls.Length, ".csv");

            using (IWebDriver driver = startBrowser(showConsole, resourcesPath))
            {
                for (int i = 0; i < urls.Length; i++)
                {
                    DataTable table = extractFields(getDynamicHTML(driver, urls[i], refNode), refNode, nameFields);

                    saveTable(table, Path.Combine(destinationPath, names[i]));

                    wait(i, urls.Length, delay);
                }
            }
        }

        /// <summary>
        /// Extracts fields from the reference nodes of static web pages into one table.
        /// </summary>
        /// <param name="urls">URLs of the web pages.</param>
        /// <param name="refNode">XPath query of the reference (repeated) node.</param>
        /// <param name="nameFields">Name of each field and its XPath query, relative to the reference node.</param>
        /// <param name="delay">Seconds to wait between two pages.</param>
        /// <param name="output">Tab-separated table with a header line (ID and the fields); empty when nothing was found.</param>
        public static void ScrapeStaticHTML(string[] urls, string refNode, Dictionary<string, string> nameFields, int delay, ref string output)
        {
            checkInput(urls, delay, refNode, nameFields);

            DataTable masterTable = null;

            for (int i = 0; i < urls.Length; i++)
            {
                DataTable table = extractFields(getStaticHTML(urls[i]), refNode, nameFields);

                masterTable = merge(masterTable, table);

                wait(i, urls.Length, delay);
            }

            output = tableToString(masterTable);
        }

        /// <summary>
        /// Extracts fields from the reference nodes of dynamic web pages (rendered by a browser) into one table.
        /// </summary>
        /// <param name="urls">URLs of the web pages.</param>
        /// <param name="refNode">XPath query of the reference (repeated) node.</param>
        /// <param name="nameFields">Name of each field and its XPath query, relative to the reference node.</param>
        /// <param name="delay">Seconds to wait between two pages.</param>
        /// <param name="showConsole">Whether to show the console of the browser driver.</param>
        /// <param name="resourcesPath">Path to the working space of RENRENIA (the browser driver may be placed in others\chromedriver).</param>
        /// <param name="output">Tab-separated table with a header line (ID and the fields); empty when nothing was found.</param>
        public static void ScrapeDynamicHTML(string[] urls, string refNode, Dictionary<string, string> nameFields, int delay, bool showConsole,
            string resourcesPath, ref string output)
        {
            checkInput(urls, delay, refNode, nameFields);

            DataTable masterTable = null;

            using (IWebDriver driver = startBrowser(showConsole, resourcesPath))
            {
                for (int i = 0; i < urls.Length; i++)
                {
                    DataTable table = extractFields(getDynamicHTML(driver, urls[i], refNode), refNode, nameFields);

                    masterTable = merge(masterTable, table);

                    wait(i, urls.Length, delay);
                }
            }

            output = tableToString(masterTable);
        }

        #region Private functions

        private static void checkInput(string[] urls, int delay)
        {
            if (urls == null || urls.Length == 0)
            {
                throw new ArgumentException("Please, insert at least one URL.");
            }

            if (delay < 0)
            {
                throw new ArgumentException("Delay value is wrong.");
            }
        }

        private static void checkInput(string[] urls, int delay, string refNode, Dictionary<string, string> nameFields)
        {
            checkInput(urls, delay);

            if (string.IsNullOrWhiteSpace(refNode))
            {
                throw new ArgumentException("Please, insert the XML path to the reference node.");
            }

            if (nameFields == null || nameFields.Count == 0)
            {
                throw new ArgumentException("Please, insert the fields to be selected.");
            }
        }

        private static void wait(int index, int count, int delay)
        {
            if (index != count - 1 && delay > 0)
            {
                Thread.Sleep(delay * 1000);
            }
        }

        // File names numbered from 1, with zeros on the left so that they sort in order.
        private static string[] getFileNames(int count, string extension)
        {
            int width = count.ToString().Length;
            return Enumerable.Range(1, count).Select(i => i.ToString().PadLeft(width, '0') + extension).ToArray();
        }

        private static string getStaticHTML(string url)
        {
            using (HttpClient httpClient = new HttpClient() { Timeout = TimeSpan.FromSeconds(30) })
            using (var request = new HttpRequestMessage(HttpMethod.Get, RENRENIA.api.ServiceAddress.Resolve(url)))
            {
                request.Headers.TryAddWithoutValidation("User-Agent", "Mozilla/5.0 (TexMiLAB WebScraper)");

                HttpResponseMessage response = httpClient.SendAsync(request).GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    throw new ArgumentException("ERROR reading " + url + ": " + response.ReasonPhrase);
                }

                return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            }
        }

        private static IWebDriver startBrowser(bool showConsole, string resourcesPath)
        {
            string driverFolder = null;
            string driverName = Environment.OSVersion.Platform == PlatformID.Win32NT ? "chromedriver.exe" : "chromedriver";

            if (!string.IsNullOrEmpty(resourcesPath) && File.Exists(Path.Combine(resourcesPath, "others", "chromedriver", driverName)))
            {
                driverFolder = Path.Combine(resourcesPath, "others", "chromedriver");
            }
            else
            {
                driverFolder = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator)
                    .FirstOrDefault(folder => folder != "" && File.Exists(Path.Combine(folder, driverName)));
            }

            ChromeDriverService service = driverFolder != null
                ? ChromeDriverService.CreateDefaultService(driverFolder, driverName)
                : ChromeDriverService.CreateDefaultService();
            service.HideCommandPromptWindow = !showConsole;
            service.SuppressInitialDiagnosticInformation = !showConsole;

            ChromeOptions options = new ChromeOptions();
            options.AddArguments("--headless=new", "--no-sandbox", "--disable-dev-shm-usage", "--disable-gpu");

            return new ChromeDriver(service, options, TimeSpan.FromSeconds(60));
        }

        // The page is read once the browser has run its scripts and the reference nodes are there (10 seconds at most).
        private static string getDynamicHTML(IWebDriver driver, string url, string refNode)
        {
            driver.Navigate().GoToUrl(RENRENIA.api.ServiceAddress.Resolve(url));

            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                bool complete = "complete".Equals(((IJavaScriptExecutor)driver).ExecuteScript("return document.readyState"));
                if (complete && driver.FindElements(By.XPath(refNode)).Count > 0)
                {
                    break;
                }
                Thread.Sleep(200);
            }

            return driver.PageSource;
        }

        private static DataTable extractFields(string html, string refNode, Dictionary<string, string> nameFields)
        {
            Datatable.Create(nameFields.Keys.ToArray(), out DataTable table);

            var doc = new HtmlDocument();
            doc.LoadHtml(html);

            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes(refNode);
            if (nodes == null)
            {
                return table;
            }

            foreach (HtmlNode node in nodes)
            {
                DataRow row = table.NewRow();
                bool found = false;

                foreach (var field in nameFields)
                {
                    string value = selectValue(node, field.Value);
                    if (value != "-")
                    {
                        found = true;
                    }
                    row[field.Key] = value;
                }

                if (found)
                {
                    table.Rows.Add(row);
                }
            }

            return table;
        }

        // Text of the first node matched by the query, or the value of the attribute when the query ends with /@name.
        private static string selectValue(HtmlNode node, string query)
        {
            string value = null;

            Match attribute = Regex.Match(query.Trim(), @"^(.*?)/?@([\w:-]+)$");
            if (attribute.Success)
            {
                HtmlNode owner = attribute.Groups[1].Value == "" || attribute.Groups[1].Value == "." ? node : node.SelectSingleNode(attribute.Groups[1].Value);
                value = owner?.GetAttributeValue(attribute.Groups[2].Value, null);
            }
            else
            {
                value = node.SelectSingleNode(query)?.InnerText;
            }

            if (value == null)
            {
                return "-";
            }

            value = Regex.Replace(HtmlEntity.DeEntitize(value), @"\s+", " ").Trim();

            return value == "" ? "-" : value;
        }

        private static DataTable merge(DataTable masterTable, DataTable table)
        {
            if (masterTable == null)
            {
                return table.Copy();
            }

            masterTable.Merge(table);
            return masterTable;
        }

        private static string tableToString(DataTable table)
        {
            if (table == null || table.Rows.Count == 0)
            {
                return "";
            }

            Datatable.InsertIDFieldandValues(table, out table);
            Datatable.ConvertToString(table, out string text);

            return text;
        }

        private static void saveTable(DataTable table, string fileName)
        {
            Editor.Overwrite(tableToString(table), fileName);
        }

        #endregion Private functions
    }
}
