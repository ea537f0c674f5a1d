/*
 * Runs GenerativeAI.GenerateText against a throwaway project folder whose llama-cli.exe is a copy
 * of the script found under stubs/llama-cli. The tests check that the model name, temperature and
 * answer come back while llama-cli's build and exit log lines are dropped. They also check that
 * naming a model file that does not exist raises an ArgumentException.
 */
using System;
using System.Diagnostics;
using System.IO;
using global::LocalAI;
using Xunit;

namespace TexMiLAB.Tests.LocalAI
{
    public class GenerativeAITests
    {
        /// <summary>
        /// A project folder as the program lays it out: CSharpScripting_settings.txt beside resources\, naming llm_path,
        /// which holds the GGUF model and llama.cpp\llama-cli.exe (here the stand-in script from stubs/llama-cli).
        /// </summary>
        private static string makeProject(out string llmPath)
        {
            string root = TestFolder.Create();
            Directory.CreateDirectory(Path.Combine(root, "resources"));
            llmPath = Path.Combine(root, "llm");
            Directory.CreateDirectory(Path.Combine(llmPath, "llama.cpp"));
            File.WriteAllText(Path.Combine(root, "CSharpScripting_settings.txt"),
                "python_path=python3" + Environment.NewLine + "llm_path=" + llmPath + Environment.NewLine);

            string exe = Path.Combine(llmPath, "llama.cpp", "llama-cli.exe");
            File.Copy(findStub(), exe);
            // chmod +x makes the copied script executable, and WaitForExit ensures this is done
            // before GenerateText starts it; the step needs a chmod program on the path and throws
            // where none can be started.
            Process.Start(new ProcessStartInfo("chmod", "+x \"" + exe + "\"") { UseShellExecute = false }).WaitForExit();
            // The resources folder is returned with a trailing backslash, in the form the tests
            // pass to GenerateText as its last argument.
            return Path.Combine(root, "resources") + "\\";
        }

        private static string findStub()
        {
            // Walks up from the test binaries' folder one parent at a time until it finds a
            // stubs/llama-cli/llama-cli file; reaching the file-system root without one ends in
            // the exception below.
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string stub = Path.Combine(dir.FullName, "stubs", "llama-cli", "llama-cli");
                if (File.Exists(stub))
                    return stub;
            }
            throw new FileNotFoundException("stubs/llama-cli/llama-cli not found above the test folder.");
        }

        [Fact]
        public void GenerateText_RunsLlamaCliAndKeepsOnlyTheAnswer()
        {
            string resourcesPath = makeProject(out string llmPath);
            // The model is a short file that begins with the letters GGUF; these tests need only
            // that it exists under llm_path by the name passed to GenerateText.
            File.WriteAllBytes(Path.Combine(llmPath, "tiny.gguf"), new byte[] { (byte)'G', (byte)'G', (byte)'U', (byte)'F', 3, 0, 0, 0 });
            var parameters = new GenerativeAI.LLM.Parameters(200, 0.7, 40, 0.9, 1.1);

            // The prompt contains a line break before "the cat and the dog", yet the expected
            // first line still names both words.
            GenerativeAI.GenerateText("Tell me about\nthe cat and the dog, please", parameters, "tiny.gguf", true, resourcesPath,
                out string result);
            GenerativeAI.GenerateText("What do farmers grow", parameters, "tiny.gguf", false, resourcesPath, out string other);

            string[] lines = result.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.StartsWith("[tiny, temperature 0.7] Here is what I can say about dog and cat.", lines[0]);
            // The last non-empty line of the first result is the elapsed-time line.
            Assert.StartsWith("Elapsed: 00:00:", lines[lines.Length - 1]);
            // Neither the word build nor the word Exiting from llama-cli's log output may remain
            // anywhere in the result.
            Assert.DoesNotContain("build", result);
            Assert.DoesNotContain("Exiting", result);
            // The second call checks only the opening of its answer, which must name the words of
            // its own prompt.
            Assert.StartsWith("[tiny, temperature 0.7] Here is what I can say about grow and farmers.", other);
        }

        [Fact]
        public void GenerateText_MissingModelIsReported()
        {
            string resourcesPath = makeProject(out string llmPath);
            var parameters = new GenerativeAI.LLM.Parameters(16, 0.7, 40, 0.9, 1.1);

            var error = Assert.Throws<ArgumentException>(() =>
                GenerativeAI.GenerateText("Hello", parameters, "absent.gguf", false, resourcesPath, out string result));
            // Only the start of the message is compared, because the rest holds a path inside the
            // temporary folder.
            Assert.StartsWith("Model file not found at:", error.Message);
        }
    }
}
