using Microsoft.ML.Tokenizers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace LocalAI
{
    public partial class GenerativeAI
    {
        /// <summary>
        /// Runs llama-cli once, non-interactively, on the named model file and returns its cleaned
        /// standard output in result. Throws ArgumentException for an empty prompt, a missing model
        /// or executable, and a run longer than two minutes. The context size assumes about 3.5
        /// characters per token plus 256 spare tokens: a 700-character prompt with MaxTokens 512
        /// gives 200 + 512 + 256 = 968.
        /// </summary>
        public static void GenerateText(string prompt, LLM.Parameters parameters, string modelName, bool time, string resourcesPath, out string result)
        {
            // Clean and validate prompt
            string cleanPrompt = prompt.Replace("\r\n", " ").Replace("\n", " ").Replace("\"", "\\\"").Trim();
            // Quotes are left unescaped here because QuoteArgument escapes them; escaping twice
            // would pass literal backslashes to the model.
            string promptArgument = prompt.Replace("\r\n", " ").Replace("\n", " ").Trim();

            // Checked after trimming, so a prompt of only spaces and line breaks is rejected.
            if (string.IsNullOrEmpty(cleanPrompt))
            {
                throw new ArgumentException("Please, insert a prompt.");
            }

            // Get model path
            string llmPath = readSetting("llm_path", resourcesPath);
            // llmPath is null when the settings file has no llm_path line, and Path.Combine then
            // throws ArgumentNullException.
            string modelPath = Path.Combine(llmPath, modelName);

            if (!File.Exists(modelPath))
            {
                throw new ArgumentException("Model file not found at: " + modelPath);
            }

            // Get llama-cli executable path
            string executablePath = Path.Combine(llmPath, "llama.cpp\\llama-cli.exe");

            if (!File.Exists(executablePath))
            {
                throw new ArgumentException("llama-cli.exe was not found at: " + executablePath + ". Please, ensure llama-cli.exe is in the application folder.");
            }

            // Start stopwatch if timing is requested
            Stopwatch stopwatch = null;
            if (time)
            {
                stopwatch = Stopwatch.StartNew();
            }

            // Estimate context size based on prompt length + max tokens + buffer
            int contextSize = (int)Math.Ceiling(prompt.Length / 3.5) + parameters.MaxTokens + 256;

            // Format arguments using InvariantCulture for decimal values
            string arguments = "-m " + QuoteArgument(modelPath) + " -p " + QuoteArgument(promptArgument) + " " +
                $"-c {contextSize} " +
                $"-n {parameters.MaxTokens} " +
                $"--temp " + parameters.Temperature.ToString(CultureInfo.InvariantCulture) + " " +
                $"--top-k {parameters.TopK} " +
                $"--top-p " + parameters.TopP.ToString(CultureInfo.InvariantCulture) + " " +
                "--repeat-penalty " + parameters.RepeatPenalty.ToString(CultureInfo.InvariantCulture) + " " +
                "-no-cnv --single-turn --no-display-prompt --log-disable";

            // Configure process start info
            ProcessStartInfo processStart = new ProcessStartInfo
            {
                FileName = executablePath,
                Arguments = arguments,
                WorkingDirectory = Path.GetDirectoryName(executablePath),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
                StandardErrorEncoding = Encoding.UTF8,
                CreateNoWindow = true
            };

            // Filled from the output event handler and read only after the final WaitForExit, once
            // the reader has delivered every line.
            StringBuilder outputBuilder = new StringBuilder();

            using (Process process = new Process() { StartInfo = processStart })
            {
                // Capture the standard output stream; the error stream is read and discarded
                process.OutputDataReceived += (s, e) => { if (e.Data != null) outputBuilder.AppendLine(e.Data); };

                process.Start();

                // Close standard input so the process doesn't wait for interactive input
                process.StandardInput.Close();

                // Begin async reading operations
                process.BeginOutputReadLine();
                // No handler is attached, so standard error is only drained: the child cannot
                // block on a full error pipe, and its text is discarded.
                process.BeginErrorReadLine();

                // Wait for the process to exit with a 2-minute timeout
                if (!process.WaitForExit(120000))
                {
                    // Kill can throw if the process exits between the timeout and this call; it is
                    // swallowed so the caller always sees the timeout exception.
                    try { process.Kill(); } catch { /* Ignore kill errors */ }
                    throw new ArgumentException("Error: Process timed out after 2 minutes.");
                }

                // Let the asynchronous readers finish delivering the remaining output
                process.WaitForExit();
            }

            string rawOutput = outputBuilder.ToString();
            // Cleanup strips the echoed prompt and banner lines, searching for the escaped prompt
            // text.
            result = ExtractCleanAnswer(rawOutput, cleanPrompt);

            // Append timing information if requested
            if (time && stopwatch != null)
            {
                stopwatch.Stop();
                // Elapsed covers the process run and output cleanup only. The format drops
                // fractions, so a 90.4-second run shows 00:01:30.
                result = result + Environment.NewLine + Environment.NewLine + "Elapsed: " + stopwatch.Elapsed.ToString(@"hh\:mm\:ss");
            }
        }

        /// <summary>
        /// Wraps a value in quotes so that it is passed to the process as a single command-line argument.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            // Follows the Windows command-line parsing rules, where backslashes are literal unless
            // they precede a quote. Example: a\"b becomes "a\\\"b", C:\dir\ becomes "C:\dir\\",
            // and an empty value becomes "".
            StringBuilder quoted = new StringBuilder("\"");
            // Length of the current backslash run, written only once the next character shows how
            // it must be escaped.
            int backslashes = 0;

            foreach (char ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }

                if (ch == '"')
                {
                    // Each pending backslash is doubled and one more escapes the quote itself: two
                    // backslashes and a quote become five backslashes and a quote.
                    quoted.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    // Before any other character the run is copied unchanged.
                    quoted.Append('\\', backslashes);
                }

                backslashes = 0;
                quoted.Append(ch);
            }

            // A trailing run is doubled so the closing quote stays a delimiter.
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        /// <summary>
        /// Filters out systemic llama-cli system messages and leftover prompt templates from standard output.
        /// </summary>
        private static string ExtractCleanAnswer(string rawOutput, string prompt)
        {
            // Empty or whitespace-only output yields an empty string, not null.
            if (string.IsNullOrWhiteSpace(rawOutput))
                return string.Empty;

            string text = rawOutput;

            // Remove the prompt block if it was echoed in the standard output stream
            int promptIndex = text.IndexOf(prompt, StringComparison.OrdinalIgnoreCase);
            if (promptIndex >= 0)
            {
                // Drops everything up to the end of the first case-insensitive match, including
                // any banner lines before it; without a match the whole output is kept.
                text = text.Substring(promptIndex + prompt.Length);
            }

            // Remove any traces of llama-cli process termination logs
            text = Regex.Replace(text, "Exiting\\.\\.\\.*", "", RegexOptions.IgnoreCase);

            // Remove any leftover [Prompt: ... t/s] telemetry strings
            text = Regex.Replace(text, "\\[\\s*Prompt:.*?\\]", "", RegexOptions.IgnoreCase);

            // Split line by line to filter out common shell boilerplate banner messages
            List<string> cleanLines = new List<string>();
            // "\r\n" is listed first so it is taken as one break rather than two; empty entries
            // are kept so blank lines inside the answer survive.
            string[] lines = text.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
            // Stays false until the first non-blank line that is not banner text; leading blank
            // lines and banner prefixes are filtered only while it is false.
            bool bodyStarted = false;

            foreach (string line in lines)
            {
                // Tests use the trimmed text, but the untrimmed line is kept so indentation
                // survives. Prefix tests are case-sensitive and apply only before the body, so a
                // later line beginning with "model" or "/" is kept; bare ">" and "> >" lines are
                // dropped anywhere.
                string trimmedLine = line.Trim();

                // Skip console software configuration/build description lines that occur at the beginning of output payloads
                if ((!bodyStarted && (trimmedLine.StartsWith("available commands:") ||
                    trimmedLine.StartsWith("/") ||
                    trimmedLine.StartsWith("build") ||
                    trimmedLine.StartsWith("model") ||
                    trimmedLine.StartsWith("ftype") ||
                    trimmedLine.StartsWith("modalities"))) ||
                    trimmedLine == ">" ||
                    trimmedLine == "> >")
                {
                    continue;
                }

                // Once the body has started, blank lines are kept to preserve paragraph breaks.
                if (!string.IsNullOrEmpty(trimmedLine) || bodyStarted)
                {
                    bodyStarted = true;
                    cleanLines.Add(line);
                }
            }

            // Trim removes the trailing blank lines kept above; lines are rejoined with
            // Environment.NewLine whatever breaks the process emitted.
            return string.Join(Environment.NewLine, cleanLines).Trim();
        }

        /// <summary>
        /// Reads a configuration setting from the local settings file.
        /// </summary>
        private static string readSetting(string attribute, string resourcesPath)
        {
            string value = null;

            // Every "resources\" is removed from the path, so C:\app\resources\ reads
            // C:\app\CSharpScripting_settings.txt. A missing file throws FileNotFoundException.
            using (StreamReader sr = new StreamReader(resourcesPath.Replace("resources\\", "") + "CSharpScripting_settings.txt"))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Prefix match, and the first matching line wins; a longer name starting with
                    // the same text would also match.
                    if (line.StartsWith(attribute))
                    {
                        // Skips one separator character after the name, so llm_path=D:\models
                        // gives D:\models. A line holding only the name throws
                        // ArgumentOutOfRangeException.
                        value = line.Substring(attribute.Length + 1).Trim();
                        break;
                    }
                }
            }
            // Null when no line matches.
            return value;
        }
    }
}
