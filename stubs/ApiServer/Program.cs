// Stand-in for the outside web services (LLM providers, OpenAlex, Reddit, Wikipedia, Google, YouTube, UDPipe, NameTag, GDELT,
// NewsAPI, TextRazor, feeds, web pages and plugin downloads): the console program that runs the server until Enter or Ctrl+C.
using System;
using System.Threading;

namespace ApiServer
{
    public static class Program
    {
        /// <summary>
        /// ApiServer.exe [--port N] [--plugins FOLDER]: serves on http://127.0.0.1:N/ (a free port when N is not given) and prints
        /// the base address to give in RENRENIA_SERVICE_ADDRESS.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 0;
            string plugins = null;
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                if (args[i] == "--plugins") plugins = args[i + 1];
            }

            using (var server = new Server(plugins))
            {
                server.Start(port);
                Console.WriteLine(server.BaseAddress);
                Console.WriteLine("RENRENIA_SERVICE_ADDRESS=" + server.BaseAddress + " (Ctrl+C to stop)");

                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
