// Stand-in for the outside web services: the HTTP listener on 127.0.0.1. A request for "base/HOST/PATH?QUERY" is answered as the
// service at HOST would answer "PATH?QUERY" (see RENRENIA.api.ServiceAddress), in the format RENRENIA parses.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace ApiServer
{
    /// <summary>A request as the handlers see it: the service host, its path, the query, the form and the headers.</summary>
    public class Request
    {
        public string Method;
        public string Host;
        public string Path;
        public NameValueCollection Query;
        public NameValueCollection Form;
        public string Body;
        public NameValueCollection Headers;
        public string BaseAddress;

        public string Q(string name) { return Query[name]; }
        public string F(string name) { return Form[name]; }
        public int Int(string name, int otherwise)
        {
            int value;
            return int.TryParse(Query[name] ?? Form[name], out value) ? value : otherwise;
        }
    }

    /// <summary>An answer: status, content type and body.</summary>
    public class Response
    {
        public int Status = 200;
        public string ContentType = "application/json; charset=utf-8";
        public byte[] Body = new byte[0];

        public static Response Json(object value, int status = 200)
        {
            return new Response { Status = status, Body = Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(value)) };
        }

        public static Response Text(string text, string contentType, int status = 200)
        {
            return new Response { Status = status, ContentType = contentType, Body = Encoding.UTF8.GetBytes(text) };
        }

        public static Response Error(int status, string message)
        {
            return Json(new { error = new { code = status, message = message } }, status);
        }
    }

    public sealed class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string pluginsFolder;
        private Thread thread;

        /// <param name="pluginsFolder">Folder whose sub-folders and files the plugin downloads serve zipped (may be null).</param>
        public Server(string pluginsFolder = null)
        {
            this.pluginsFolder = pluginsFolder;
        }

        public int Port { get; private set; }

        /// <summary>Base address to give in RENRENIA_SERVICE_ADDRESS, e.g. http://127.0.0.1:5000/.</summary>
        public string BaseAddress { get { return "http://127.0.0.1:" + Port + "/"; } }

        /// <summary>Starts listening on the port, or on a free loopback port when port is 0.</summary>
        public void Start(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            Port = port;
            listener.Prefixes.Add(BaseAddress);
            listener.Start();

            thread = new Thread(loop) { IsBackground = true, Name = "ApiServer" };
            thread.Start();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }

        private void loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }

                ThreadPool.QueueUserWorkItem(_ => answer(context));
            }
        }

        private void answer(HttpListenerContext context)
        {
            Response response;
            try
            {
                response = Route(read(context.Request));
            }
            catch (Exception ex)
            {
                // Any exception while routing comes back as a 500 with a JSON error body naming
                // the exception type, not as the answer or error the real service would give.
                response = Response.Error(500, ex.GetType().Name + ": " + ex.Message);
            }

            try
            {
                context.Response.StatusCode = response.Status;
                context.Response.ContentType = response.ContentType;
                context.Response.ContentLength64 = response.Body.Length;
                context.Response.OutputStream.Write(response.Body, 0, response.Body.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception) { }
        }

        private Request read(HttpListenerRequest http)
        {
            string raw = http.RawUrl;
            int q = raw.IndexOf('?');
            string path = q < 0 ? raw : raw.Substring(0, q);
            string query = q < 0 ? "" : raw.Substring(q + 1);

            string[] parts = path.TrimStart('/').Split(new[] { '/' }, 2);

            string body = "";
            using (var reader = new StreamReader(http.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();

            bool isForm = (http.ContentType ?? "").StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase);

            return new Request
            {
                Method = http.HttpMethod,
                Host = Uri.UnescapeDataString(parts[0]).ToLowerInvariant(),
                Path = "/" + (parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : ""),
                Query = HttpUtility.ParseQueryString(query),
                Form = isForm ? HttpUtility.ParseQueryString(body) : new NameValueCollection(),
                Body = body,
                Headers = http.Headers,
                BaseAddress = BaseAddress
            };
        }

        /// <summary>Answers a request by the host of the service it was meant for.</summary>
        public Response Route(Request r)
        {
            // The service is chosen by the first path segment, not by the HTTP Host header, so
            // this one loopback port answers for every host listed here, where a real client would
            // reach each host's own server.
            switch (r.Host)
            {
                case "api.cohere.com":
                case "generativelanguage.googleapis.com":
                case "api.groq.com":
                case "api.mistral.ai":
                    return Llm.Answer(r);
                case "api.openalex.org":
                    return Searches.OpenAlex(r);
                case "www.reddit.com":
                case "oauth.reddit.com":
                    return Searches.Reddit(r);
                case "en.wikipedia.org":
                case "es.wikipedia.org":
                    return Searches.Wikipedia(r);
                case "customsearch.googleapis.com":
                case "www.googleapis.com" when r.Path.StartsWith("/customsearch/"):
                    return Searches.Google(r);
                case "youtube.googleapis.com":
                case "www.googleapis.com" when r.Path.StartsWith("/youtube/"):
                    return Searches.YouTube(r);
                case "api.gdeltproject.org":
                    return Searches.Gdelt(r);
                case "newsapi.org":
                    return Searches.NewsApi(r);
                case "lindat.mff.cuni.cz" when r.Path.Contains("/udpipe/"):
                    return Linguistics.UDPipe(r);
                case "lindat.mff.cuni.cz" when r.Path.Contains("/nametag/"):
                    return Linguistics.NameTag(r);
                case "api.textrazor.com":
                    return Linguistics.TextRazor(r);
                case "plugins.example":
                    return Web.Plugin(r, pluginsFolder);
                case "":
                    return Response.Text("Stand-in server for the outside services of RENRENIA. Ask for " + BaseAddress + "HOST/PATH.", "text/plain");
                // Any other host, existing or not, is answered with a page, feed or data answer
                // made up by Web.Page, where a real request to an unknown host would fail to
                // connect.
                default:
                    return Web.Page(r);
            }
        }
    }
}
