// Stand-in for the rest of the web: RSS/Atom feeds (paths with "rss", "feed" or "atom"; archive pages linked by "prev-archive"),
// data APIs (paths with "/api/": JSON, or XML when the path ends in ".xml" or format=xml), plain web pages for the scraper
// (a main article, repeated "item" blocks, and blocks that only the page's JavaScript adds), and plugin downloads
// (plugins.example/download/NAME: the folder or file NAME of the plugins folder, zipped).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;

namespace ApiServer
{
    public static class Web
    {
        private const int itemsPerFeedPage = 5;
        private const int archivePages = 3;

        public static Response Page(Request r)
        {
            string path = r.Path.ToLowerInvariant();
            if (path.Contains("rss") || path.Contains("feed") || path.Contains("atom")) return Feed(r);
            if (path.Contains("/api/")) return DataApi(r);
            return Html(r);
        }

        private static string subject(Request r)
        {
            var words = r.Path.Split(new[] { '/', '-', '_', '.' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(w => w.All(char.IsLetter) && w.Length > 2 && !new[] { "rss", "feed", "atom", "xml", "html", "htm", "api", "www", "index" }.Contains(w.ToLowerInvariant()))
                .ToList();
            return words.Count > 0 ? string.Join(" ", words) : r.Host.Split('.').First(w => w != "www");
        }

        // ---------------------------------------------------------------- feeds: item j of archive page p is 2 * (p * 5 + j) days old
        private static Response Feed(Request r)
        {
            int page = Math.Max(0, r.Int("page", 0));
            string about = subject(r);
            string self = "https://" + r.Host + r.Path;
            bool atom = r.Path.ToLowerInvariant().Contains("atom");
            // Feed dates follow this machine's clock, noon UTC today minus two days per item
            // number, so they move daily instead of holding a publisher's own dates; e.g. the
            // third item of page 1 has n = 1 * 5 + 2 = 7 and is 14 days old.
            DateTime today = DateTime.UtcNow.Date.AddHours(12);

            var items = Enumerable.Range(0, itemsPerFeedPage).Select(j =>
            {
                int n = page * itemsPerFeedPage + j;
                return new
                {
                    Title = Text.Title(about) + " news " + (n + 1),
                    Link = self.TrimEnd('/') + "/item-" + (n + 1) + ".html",
                    Summary = "<p>The latest about " + about + ",\tpart " + (n + 1) + ".</p>",
                    Date = today.AddDays(-2 * n)
                };
            }).ToList();
            // Following prev-archive links from page 0 reaches pages 1 and 2 and stops there, so a
            // reader sees 15 items in all, however long the named feed really is.
            string previous = page + 1 < archivePages ? self + "?page=" + (page + 1) : null;

            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n");
            if (atom)
            {
                xml.Append("<feed xmlns=\"http://www.w3.org/2005/Atom\">\n<title>" + esc(Text.Title(about)) + "</title>\n<id>" + esc(self) + "</id>\n<updated>" + Text.Iso(today) + "</updated>\n");
                xml.Append("<link rel=\"self\" href=\"" + esc(self) + "\"/>\n");
                if (previous != null) xml.Append("<link rel=\"prev-archive\" href=\"" + esc(previous) + "\"/>\n");
                foreach (var item in items)
                    xml.Append("<entry><title>" + esc(item.Title) + "</title><id>" + esc(item.Link) + "</id><link href=\"" + esc(item.Link) + "\"/><updated>" + Text.Iso(item.Date) +
                        "</updated><published>" + Text.Iso(item.Date) + "</published><summary type=\"html\">" + esc(item.Summary) + "</summary></entry>\n");
                xml.Append("</feed>");
                return Response.Text(xml.ToString(), "application/atom+xml; charset=utf-8");
            }

            xml.Append("<rss version=\"2.0\" xmlns:atom=\"http://www.w3.org/2005/Atom\">\n<channel>\n<title>" + esc(Text.Title(about)) + "</title>\n<link>" + esc(self) + "</link>\n<description>Feed about " + esc(about) + "</description>\n");
            if (previous != null) xml.Append("<atom:link rel=\"prev-archive\" href=\"" + esc(previous) + "\"/>\n");
            foreach (var item in items)
                xml.Append("<item><title>" + esc(item.Title) + "</title><link>" + esc(item.Link) + "</link><guid>" + esc(item.Link) + "</guid><pubDate>" +
                    item.Date.ToString("ddd, dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture) + " GMT</pubDate><description>" + esc(item.Summary) + "</description></item>\n");
            xml.Append("</channel>\n</rss>");
            return Response.Text(xml.ToString(), "application/rss+xml; charset=utf-8");
        }

        // ---------------------------------------------------------------- data APIs: ?page=P gives records P*3+1 .. P*3+3 of the subject
        private static Response DataApi(Request r)
        {
            int page = Math.Max(0, r.Int("page", 1));
            string about = subject(r);
            var records = Enumerable.Range(page * 3 + 1, 3).Select(n => new
            {
                id = n,
                title = Text.Title(about) + " record " + n,
                value = (Text.Hash(about + n) % 1000) / 10.0
            }).ToList();

            bool xml = r.Path.ToLowerInvariant().EndsWith(".xml") || r.Q("format") == "xml";
            if (!xml) return Response.Json(new { page = page, items = records });

            var doc = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<response><page>" + page + "</page>");
            foreach (var record in records)
                doc.Append("<item><id>" + record.id + "</id><title>" + esc(record.title) + "</title><value>" + record.value.ToString(CultureInfo.InvariantCulture) + "</value></item>");
            doc.Append("</response>");
            return Response.Text(doc.ToString(), "application/xml; charset=utf-8");
        }

        // ---------------------------------------------------------------- web pages
        private static Response Html(Request r)
        {
            string about = subject(r);
            string title = Text.Title(about);
            // The page depends only on host and path: 2 to 4 static items picked by their hash,
            // with fixed texts, so the same address always gives the same page.
            int items = 2 + Text.Hash(r.Host + r.Path) % 3;
            int scripted = 2;

            var html = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + esc(title) + "</title></head>\n<body>\n");
            html.Append("<nav><a href=\"/\">Home</a> | <a href=\"/about\">About</a></nav>\n<article>\n<h1>" + esc(title) + "</h1>\n");
            string[] paragraphs =
            {
                "This page is about " + about + ". It gathers what is known about " + about + " and explains it step by step, so that anyone can follow the main ideas without previous knowledge of the subject.",
                "The history of " + about + " shows how the ideas changed over time. Many people took part in those changes, and their work is still discussed today in books, newspapers and classrooms.",
                "Today " + about + " is part of everyday life. The examples below list some of the most recent news, with their dates and a short summary of each one, as they were published.",
                "To learn more about " + about + ", follow the links of each item. They lead to longer texts with the details, the sources and the people involved."
            };
            foreach (string p in paragraphs) html.Append("<p>" + esc(p) + "</p>\n");
            html.Append("</article>\n<section id=\"items\">\n");
            for (int k = 1; k <= items; k++)
                html.Append("<div class=\"item\"><h2>" + esc(title + " item " + k) + "</h2><a href=\"https://" + esc(r.Host + r.Path.TrimEnd('/')) + "/item-" + k +
                    "\">more</a><span class=\"date\">2024-01-" + k.ToString("00") + "</span><p class=\"text\">Summary of item " + k + " about " + esc(about) + ".</p></div>\n");
            html.Append("</section>\n<section id=\"scripted\"></section>\n<script>\nvar names = [");
            html.Append(string.Join(", ", Enumerable.Range(items + 1, scripted).Select(k => "'" + (title + " item " + k).Replace("'", "\\'") + "'")));
            html.Append("];\nfor (var i = 0; i < names.length; i++) {\n  var div = document.createElement('div'); div.className = 'item';\n" +
                "  div.innerHTML = '<h2>' + names[i] + '</h2><span class=\"date\">2024-02-0' + (i + 1) + '</span><p class=\"text\">Loaded by the script.</p>';\n" +
                "  document.getElementById('scripted').appendChild(div);\n}\n</script>\n</body></html>");
            return Response.Text(html.ToString(), "text/html; charset=utf-8");
        }

        // ---------------------------------------------------------------- plugin downloads: /download/NAME&download=1
        public static Response Plugin(Request r, string folder)
        {
            if (!r.Path.StartsWith("/download/")) return Response.Error(404, "Unknown plugin path " + r.Path);
            if (folder == null) return Response.Error(404, "The server was started without a plugins folder (--plugins).");

            string name = r.Path.Substring("/download/".Length).Split('&', '?')[0].Trim('/');
            string root = Path.GetFullPath(folder);
            string target = Path.GetFullPath(Path.Combine(root, name.Replace('\\', '/')));
            if (!target.StartsWith(root, StringComparison.Ordinal)) return Response.Error(403, "Outside the plugins folder.");

            if (!Directory.Exists(target) && !File.Exists(target) && target.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
                target = target.Substring(0, target.Length - 4);

            if (File.Exists(target) && target.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
                return new Response { ContentType = "application/zip", Body = File.ReadAllBytes(target) };

            if (!Directory.Exists(target) && !File.Exists(target)) return Response.Error(404, "No plugin " + name);

            // The zip is built anew on each request from the files now in the folder, entries in
            // ordinal path order with forward slashes, so it changes as soon as the folder does.
            using (var memory = new MemoryStream())
            {
                using (var zip = new ZipArchive(memory, ZipArchiveMode.Create, true))
                {
                    if (File.Exists(target))
                        zip.CreateEntryFromFile(target, Path.GetFileName(target));
                    else
                        foreach (string file in Directory.GetFiles(target, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                            zip.CreateEntryFromFile(file, file.Substring(target.Length).TrimStart('/', '\\').Replace('\\', '/'));
                }
                return new Response { ContentType = "application/zip", Body = memory.ToArray() };
            }
        }

        private static string esc(string text) { return SecurityElement.Escape(text); }
    }
}
