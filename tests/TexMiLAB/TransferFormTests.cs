/*
 * Drives TexMiLAB's Transfer Learning windows through their private handlers and checks the text
 * they produce. Each test first calls prepare, which writes CSharpScripting_settings.txt beside
 * the shared models resources folder and points a new project at that folder. The window code then
 * runs inside FormDriver's OnUiThread. ModalAnswers collects the messages and windows that open
 * while it is in scope, and the test reads them back as answers.Messages and answers.Windows.
 * Tests that use an API provider call StandIn.Start before building the form, and they set
 * credentials directly with setCredentials instead of going through the credentials dialog.
 */
extern alias texmilab;

using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TexMiLAB.Tests.LocalAI;
using TexMiLAB.Tests.Services;
using TexMiLAB.Tests.SmallPrograms;
using Xunit;
using static TexMiLAB.Tests.TexMiLAB.FormDriver;
using Credentials = texmilab::TexMiLAB.Transfer.LLM_credentials;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>
    /// Transfer Learning: the task list (with its Python check), emotion and sentiment analysis, text generation through
    /// each API provider (stand-in server) and a local model (stand-in llama-cli), image description and
    /// retrieval-augmented generation, each through its window's handlers.
    /// </summary>
    public class TransferFormTests
    {
        /// <summary>The stand-in models' resources folder (LocalAI keeps loaded models per process, so every test shares
        /// it), with CSharpScripting_settings.txt beside it as the program has it; the project is new.</summary>
        static string prepare(string settings, out string project)
        {
            // Every test gets the same folder because LocalAI keeps its loaded models per process,
            // so each call overwrites the shared settings file.
            string resources = StandInModelFolder.ResourcesPath;
            // TrimEnd removes any trailing separator so that GetDirectoryName returns the parent
            // folder, not the folder itself. For example, "/x/resources/" becomes "/x/resources"
            // and then "/x". The settings text is key=value lines, here python_path and llm_path.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(resources.TrimEnd('/', '\\')), "CSharpScripting_settings.txt"), settings);
            project = NewProject();
            UseFolders(project, resources);
            return resources;
        }

        /// <summary>
        /// The key is derived from the provider name, so "Groq" gets the key "key-groq"; the model
        /// name is passed through unchanged.
        /// </summary>
        static Credentials credentials(string provider, string model)
        {
            return new Credentials(provider) { Model = model, ApiKey = "key-" + provider.ToLower() };
        }

        static void choose(ComboBox list, string startsWith)
        {
            // The match is on the start of the text because a provider's entry gains a " [model]"
            // suffix once credentials are set, so an exact match would miss it after the first
            // use. If no entry matches, FindIndex returns -1, which leaves the list with no
            // selection.
            list.SelectedIndex = list.Items.Cast<object>().Select(i => i.ToString()).ToList().FindIndex(i => i.StartsWith(startsWith));
        }

        [Fact]
        public void TaskList_ChecksPythonAndOpensEachTask()
        {
            // A working python_path is needed here; the next test points it at a missing file to
            // get the warning path.
            prepare("python_path=/usr/bin/python3\nllm_path=\n", out _);
            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.TransferMain();
                form.Show();
                var tasks = Get<ListBox>(form, "listTasks");
                using (var answers = new ModalAnswers())
                {
                    // Each task is selected by index and shown in turn, so a task that fails its
                    // check stops the loop at that task.
                    foreach (int i in Enumerable.Range(0, tasks.Items.Count))
                    {
                        tasks.SelectedIndex = i;
                        // The task's own text is the assertion message, which shows which entry
                        // hid the button.
                        Assert.True(Get<Control>(form, "btShow").Visible, tasks.Items[i].ToString());
                        Press(form, "btShow_Click");
                    }
                    // No message may appear for any task, and every task must open exactly one
                    // window, in list order.
                    Assert.Empty(answers.Messages);
                    // Each window title must contain " |". Only the part before it is compared, so
                    // a title like "Emotion Analysis | ..." is compared as "Emotion Analysis".
                    Assert.Equal(new[] { "Emotion Analysis", "Sentiment Analysis", "Generative AI: Text-To-Text", "Generative AI: Image-To-Text", "Retrieval augmented generation" },
                        answers.Windows.Select(w => w.Substring(0, w.IndexOf(" |"))).ToArray());
                }
                form.Dispose();
            });
        }

        [Fact]
        public void TaskList_WithoutPython_WarnsAndHidesTheEmotionTask()
        {
            // The interpreter path names a file that does not exist, so the check made on
            // selecting a task has to fail.
            prepare("python_path=/nowhere/python3\nllm_path=\n", out _);
            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.TransferMain();
                form.Show();
                using (var answers = new ModalAnswers())
                {
                    // Selecting the first task is enough to trigger the check; exactly one message
                    // must appear, and it must name the setting and the file.
                    Get<ListBox>(form, "listTasks").SelectedIndex = 0;
                    Assert.Contains("'python_path' of the file 'CSharpScripting_settings.txt'", Assert.Single(answers.Messages));
                }
                // After a failed check, the show button stays hidden and the warning label is
                // displayed in its place.
                Assert.False(Get<Control>(form, "btShow").Visible);
                Assert.True(Get<Control>(form, "lbWarning").Visible);
                form.Dispose();
            });
        }

        [Fact]
        public void EmotionAndSentimentAnalysis_ClassifyTheTexts()
        {
            prepare("python_path=/usr/bin/python3\nllm_path=\n", out _);
            OnUiThread(() =>
            {
                using (var answers = new ModalAnswers())
                {
                var emotion = new texmilab::TexMiLAB.EmotionAnalysis();
                Get<TextBox>(emotion, "txtInput").Text = "I am so happy today!\nI am afraid of the dog.";
                Press(emotion, "btExecute_Click");
                // Blank lines are dropped before comparing, so only the header and one row per
                // input line count.
                Assert.Equal(new[] { "ID\temotion", "1\tjoy", "2\tfear" },
                    Get<TextBox>(emotion, "txtResult").Lines.Where(l => l != "").ToArray());
                emotion.Dispose();

                // The sentiment window uses the same layout as the emotion window, with
                // "sentiment" as the label column.
                var sentiment = new texmilab::TexMiLAB.SentimentAnalysis();
                Get<TextBox>(sentiment, "txtInput").Text = "I love this movie, it is great!\nI hate the rain.";
                Press(sentiment, "btExecute_Click");
                Assert.Equal(new[] { "ID\tsentiment", "1\tpositive", "2\tnegative" },
                    Get<TextBox>(sentiment, "txtResult").Lines.Where(l => l != "").ToArray());
                sentiment.Dispose();
                // Neither window may show a message during either run.
                Assert.Empty(answers.Messages);
                }
            });
        }

        [Fact]
        public void GenerativeAI_GeneratesThroughEachProviderAndALocalModel_AndSavesTheResult()
        {
            // The llm folder holds a llama.cpp subfolder with the executable and a model file at
            // its top level; llm_path points at this folder.
            string llm = Path.Combine(TestFolder.Create(), "llm");
            Directory.CreateDirectory(Path.Combine(llm, "llama.cpp"));
            // The model file is only eight bytes and begins with the characters GGUF; what the
            // list shows comes from its file name.
            File.WriteAllBytes(Path.Combine(llm, "tiny.gguf"), new byte[] { (byte)'G', (byte)'G', (byte)'U', (byte)'F', 3, 0, 0, 0 });
            string exe = Path.Combine(llm, "llama.cpp", "llama-cli.exe");
            // The repository's llama-cli program is copied under the name llama-cli.exe, the name
            // the window runs from llama.cpp.
            File.Copy(Path.Combine(RepositoryRoot(), "stubs", "llama-cli", "llama-cli"), exe);
            // The copy is made executable and the test waits for chmod to finish, so that it can
            // be started later in the test.
            Process.Start("chmod", "+x " + exe).WaitForExit();
            prepare("python_path=/usr/bin/python3\nllm_path=" + llm + "\n", out string project);

            StandIn.Start();
            // WithStartupFile provides readme_gguf.txt with the given text while the action runs;
            // the instructions link is expected to show that text (asserted below).
            WithStartupFile("readme_gguf.txt", "Copy the GGUF model into llm_path.", () => OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.Transfer.GenerativeAI();
                var models = Get<ComboBox>(form, "listModel");
                // The list starts with "-", then the four API providers in alphabetical order,
                // then each model file found in llm_path.
                Assert.Equal(new[] { "-", "API: Cohere", "API: Gemini", "API: Groq", "API: Mistral", "tiny.gguf" },
                    models.Items.Cast<object>().Select(i => i.ToString()).ToArray());
                Get<Control>(form, "txtPrompt").Text = "Write about the cat and the dog in the house";
                var output = Get<Control>(form, "txtOutput");

                using (var answers = new ModalAnswers())
                {
                    foreach (string provider in new[] { "Cohere", "Gemini", "Groq", "Mistral" })
                    {
                        choose(models, "API: " + provider);
                        // Setting credentials renames the selected entry, for example "API: Groq"
                        // becomes "API: Groq [groq-small]".
                        form.setCredentials(credentials(provider, provider.ToLower() + "-small"));
                        Assert.Equal("API: " + provider + " [" + provider.ToLower() + "-small]", models.SelectedItem.ToString());
                        Press(form, "btExecute_Click");
                        // Each provider's answer has to include a word from the prompt; "house" is
                        // checked.
                        Assert.Contains("house", output.Text);
                    }

                    // the local model at the window's own 200 tokens
                    choose(models, "tiny.gguf");
                    Press(form, "btExecute_Click");
                    // The local answer starts with the model name without its extension and a
                    // temperature of 0.7, followed by words from the prompt.
                    Assert.StartsWith("[tiny, temperature 0.7] Here is what I can say about house, dog and cat.", output.Text.Trim());

                    // The download handler saves the current output to result.txt in the project
                    // folder; the file is compared after the answers are closed.
                    Press(form, "btDownload_Click");
                    // The link handler is invoked directly with a null event argument, so it must
                    // not read the event data.
                    Invoke(form, "linkInstructions_LinkClicked", form, null);
                    Assert.DoesNotContain(answers.Messages, m => m.Contains("ERROR") || m.Contains("error"));
                    // Opening the instructions must open exactly one window, and that window must
                    // contain the readme text.
                    Assert.Contains("Copy the GGUF model into llm_path.", Assert.Single(answers.Windows));
                }
                // The saved file must match the last output (the local model's), apart from
                // surrounding whitespace.
                Assert.Equal(output.Text, File.ReadAllText(Path.Combine(project, "result.txt")).Trim());
                form.Dispose();
            }));
        }

        [Fact]
        public void GenerativeAI_WithoutCredentials_ReportsTheProvidersRefusal()
        {
            prepare("python_path=/usr/bin/python3\nllm_path=\n", out _);
            StandIn.Start();
            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.Transfer.GenerativeAI();
                choose(Get<ComboBox>(form, "listModel"), "API: Groq");
                // With no credentials set for the selected provider, the credentials button is
                // shown in red.
                Assert.Equal(Color.Red, Get<Control>(form, "btCredentials").BackColor);
                Get<Control>(form, "txtPrompt").Text = "Hello";
                using (var answers = new ModalAnswers())
                {
                    Press(form, "btExecute_Click");
                    // The refusal arrives as exactly one message, and the output box stays empty.
                    Assert.Equal("The API key is required.", Assert.Single(answers.Messages));
                }
                Assert.Equal("", Get<Control>(form, "txtOutput").Text);
                form.Dispose();
            });
        }

        [Fact]
        public void ImageToText_DescribesTheImage()
        {
            prepare("python_path=/usr/bin/python3\nllm_path=\n", out string project);
            // A 40 by 30 PNG filled entirely with red is written into the project, so the
            // description can be checked against its size and colour.
            string image = Path.Combine(project, "red.png");
            using (var bitmap = new Bitmap(40, 30))
            {
                using (var g = Graphics.FromImage(bitmap)) { g.Clear(Color.Red); }
                bitmap.Save(image, ImageFormat.Png);
            }

            StandIn.Start();
            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.Transfer.ImageToText();
                choose(Get<ComboBox>(form, "listModel"), "API: Mistral");
                form.setCredentials(credentials("Mistral", "pixtral-12b"));
                Get<Control>(form, "txtPrompt").Text = "Describe the colours of this picture";
                using (var answers = new ModalAnswers())
                {
                    // Filling the text box directly skips the file dialog.
                    Get<Control>(form, "txtImage").Text = image;    // what the image dialog (btSearchImage) fills in
                    Press(form, "btExecute_Click");
                    Assert.Empty(answers.Messages);
                }
                // The description must state the format and the pixel size, 40 x 30, before
                // mentioning the colour.
                Assert.StartsWith("The image is a PNG picture of 40 x 30 pixels, mostly reddish", Get<Control>(form, "txtOutput").Text);
                form.Dispose();
            });
        }

        [Fact]
        public void RetrievalAugmentedGeneration_IndexesLoadsAndAnswers()
        {
            prepare("python_path=/usr/bin/python3\nllm_path=\n", out string project);
            string documents = Path.Combine(project, "documents.txt");
            // Each line is one document, which gives the "4 documents" count below.
            File.WriteAllLines(documents, new[] { "The dog drinks water.", "The cat eats fish.", "The house is big.", "My friend lives in Madrid." });

            StandIn.Start();
            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.Transfer.RetAugGen();
                form.Show();
                choose(Get<ComboBox>(form, "listEmbedding"), "E5");
                choose(Get<ComboBox>(form, "listModel"), "API: Mistral");
                form.setCredentials(credentials("Mistral", "mistral-small"));
                string store;
                using (var answers = new ModalAnswers())
                {
                    // index the documents: a new vector store in the project
                    answers.QueuePath(documents);
                    Press(form, "btIndexDocuments_Click");
                    Assert.Contains("The vector store has been saved in the Project Folder and then loaded.", answers.Messages.Last());
                    // The store is a folder: its path is read from the window, and it must contain
                    // vectors.bin.
                    store = Get<Control>(form, "txtStorePath").Text;
                    Assert.True(File.Exists(Path.Combine(store, "vectors.bin")));
                    Assert.Equal("4 documents", Get<Control>(form, "lbTotalDocs").Text);

                    // load the same documents and the saved store
                    answers.QueuePath(documents);
                    Press(form, "btLoadDocuments_Click");
                    Assert.Contains("The collection of documents has been loaded.", answers.Messages.Last());
                    // The vector store load runs with the project folder set to the saved store.
                    WithProjectFolder(store, () => Press(form, "btLoadVectorStore_Click"));
                    Assert.Contains("The vector store has been loaded.", answers.Messages.Last());
                    // The execute button is visible once both the documents and the store are
                    // loaded.
                    Assert.True(Get<Control>(form, "btExecute").Visible);

                    // the window's own template: the stand-in LLM answers the QUESTION from the CONTEXT, the documents retrieved
                    Get<Control>(form, "txtNumDocs").Text = "2";
                    Get<Control>(form, "txtMaxTokens").Text = "200";
                    Get<Control>(form, "txtQuery").Text = "what does the cat eat";
                    Press(form, "btExecute_Click");
                    // Each answer is exactly the document that fits the question, so the retrieval
                    // returned the right line among the four.
                    Assert.Equal("The cat eats fish.", Get<Control>(form, "txtOutput").Text);
                    Get<Control>(form, "txtQuery").Text = "where does my friend live";
                    Press(form, "btExecute_Click");
                    Assert.Equal("My friend lives in Madrid.", Get<Control>(form, "txtOutput").Text);
                    Assert.DoesNotContain(answers.Messages, m => m.Contains("ERROR"));
                }
                form.Dispose();
            });
        }
    }
}
