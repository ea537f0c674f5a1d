using System;
using System.IO;
using RENRENIA.api;

namespace TexMiLAB.Tests.Services
{
    /// <summary>
    /// One stand-in server (stubs/ApiServer) for the test run, on a free loopback port, with RENRENIA's service address set to it.
    /// </summary>
    public static class StandIn
    {
        /// <summary>
        /// Lazy with a factory runs it once per test run, and only once even if tests call Start
        /// from several threads at the same time.
        /// </summary>
        private static readonly Lazy<ApiServer.Server> server = new Lazy<ApiServer.Server>(() =>
        {
            var s = new ApiServer.Server(TestFolder.Create());
            s.Start();
            // Set inside the factory, so the address is in place before Start returns for the
            // first time.
            Environment.SetEnvironmentVariable(ServiceAddress.Setting, s.BaseAddress);
            return s;
        });

        /// <summary>Starts the server once and gives its base address.</summary>
        public static string Start()
        {
            return server.Value.BaseAddress;
        }

        /// <summary>A resources folder (ending with the separator, as the program passes it) holding the shipped CDA prompts and language profiles, and the given word list.</summary>
        public static string Resources(params string[] functionalWords)
        {
            // Each call makes a new folder, so the word lists of different tests never share a
            // file.
            string folder = TestFolder.Create() + Path.DirectorySeparatorChar;
            string prompts = Path.Combine(folder, "prompts", "cda");
            Directory.CreateDirectory(prompts);
            // Copied from the repository's 003_TexMiLAB resources, not from the build output.
            foreach (string file in Directory.GetFiles(Path.Combine(RepositoryRoot(), "003_TexMiLAB", "resources", "prompts", "cda")))
                File.Copy(file, Path.Combine(prompts, Path.GetFileName(file)));

            string profiles = Path.Combine(folder, "others", "NTextCat");
            Directory.CreateDirectory(profiles);
            File.Copy(Path.Combine(RepositoryRoot(), "003_TexMiLAB", "resources", "others", "NTextCat", "Core14.profile.xml"), Path.Combine(profiles, "Core14.profile.xml"));

            string words = Path.Combine(folder, "others", "words");
            Directory.CreateDirectory(words);
            // With no words given this writes an empty file. The file exists either way.
            File.WriteAllLines(Path.Combine(words, "eng_functional.txt"), functionalWords);
            return folder;
        }

        private static string RepositoryRoot()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder to the one holding TexMiLAB.slnx. The trailing
            // separator is trimmed first, because GetDirectoryName of "a/b/" is "a/b", the same
            // folder. If no such folder exists the result is null, and the Path.Combine calls
            // above then throw.
            while (folder != null && !File.Exists(Path.Combine(folder, "TexMiLAB.slnx")))
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            return folder;
        }
    }
}
