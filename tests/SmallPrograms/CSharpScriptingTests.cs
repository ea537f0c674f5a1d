/*
 * Drives the CSharpScripting code editor and help window by reflection, using their private fields
 * and click handlers. ModalAnswers stands in for dialogs. Queued paths answer the file dialogs,
 * and any message shown is collected, so a test can assert that no error box appeared. The
 * editor's resources folder is set on Program before the form is made.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TexMiLAB.Tests.SmallPrograms
{
    public class CSharpScriptingTests
    {
        /// <summary>
        /// Looks up instance or static fields of any visibility. GetField returns null for an
        /// unknown name, so a wrong name fails with a NullReferenceException.
        /// </summary>
        private static object field(object form, string name) =>
            form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        private static void setField(object form, string name, object value) =>
            form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value);

        /// <summary>
        /// The form is passed as sender with EventArgs.Empty, which suits handlers that ignore
        /// their arguments.
        /// </summary>
        private static void click(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });

        private static CSharpScripting.CodeEditor openEditor()
        {
            // The path uses backslashes and ends with a separator. It is set before the
            // constructor runs, which reads it.
            typeof(CSharpScripting.CodeEditor).Assembly.GetType("CSharpScripting.Program").GetField("resourcesPath").SetValue(null, TestFolder.Create() + "\\resources\\");
            var editor = new CSharpScripting.CodeEditor();
            editor.Show();
            // Pumping the message queue after Show lets the form finish loading before any handler
            // is invoked.
            Application.DoEvents();
            return editor;
        }

        [Fact]
        public void NewScriptIsSavedAndOpenedAgain()
        {
            var editor = openEditor();
            var script = (CDS.CSharpScripting.CodeEditor)field(editor, "csharpEditor");
            click(editor, "newToolStripMenuItem_Click");
            // A new script starts with a header that references the library DLL.
            Assert.Contains("RENRENIA.dll", script.CDSScript);

            string file = Path.Combine(TestFolder.Create(), "script.txt");
            string text = script.CDSScript + "Console.WriteLine(1);";
            script.CDSScript = text;
            using (var answers = new ModalAnswers())
            {
                // The first save has no file yet, so it opens a save dialog, which takes this
                // queued path.
                answers.QueuePath(file);
                click(editor, "saveToolStripMenuItem_Click");
                script.CDSScript = "changed";
                // The save button writes to the file already chosen without a dialog, so "changed"
                // overwrites the saved text. Clearing with New and opening the file then must
                // bring back "changed".
                click(editor, "btSave_Click");
                click(editor, "newToolStripMenuItem_Click");
                answers.QueuePath(file);
                click(editor, "openToolStripMenuItem_Click");
                // No message box was shown during saving or opening.
                Assert.Empty(answers.Messages);
            }

            Assert.Equal("changed", script.CDSScript);
            Assert.Contains("script.txt", ((Label)field(editor, "lbFileName")).Text);
            editor.Close();
        }

        [Fact]
        public void CompilesAndRunsScriptOverTheLibraries()
        {
            var editor = openEditor();
            var script = (CDS.CSharpScripting.CodeEditor)field(editor, "csharpEditor");
            var output = (CDS.CSharpScripting.OutputPanel)field(editor, "outputPanel");
            click(editor, "newToolStripMenuItem_Click");
            // Under the test host the program's folder (where the header's #r lines point) is this test's output folder.
            script.CDSScript = script.CDSScript.Replace(Application.StartupPath, AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')) +
                "Datatable.Create(new[] { \"word\" }, out DataTable table);\n" +
                "table.Rows.Add(\"corpus\");\n" +
                "Datatable.ConvertToString(table, out string text);\n" +
                "Console.WriteLine(text.Replace(Environment.NewLine, \"|\") + typeof(LocalAI.Sentiment).Name);\n";

            click(editor, "btCompile_Click");
            // The whole output is passed as the failure message, so compiler errors show up in the
            // test report.
            Assert.True(output.Output.Contains("0 error(s)"), output.Output);
            using (new ModalAnswers())
                click(editor, "btExecute_Click");
            Assert.Contains("word|corpus|Sentiment", output.Output);

            script.CDSScript = script.CDSScript + "throw new ArgumentException(\"bad input\");";
            click(editor, "btCompile_Click");
            using (new ModalAnswers())
                click(editor, "btExecute_Click");
            // An exception thrown by the script is reported in the output as a message line, not
            // raised in the test.
            Assert.Contains("1 msg: bad input", output.Output);

            script.CDSScript = script.CDSScript + "int x = \"text\";";
            click(editor, "btCompile_Click");
            // Assigning a string to an int is the only compile error, so exactly one error is
            // reported.
            Assert.Contains("1 error(s)", output.Output);
            editor.Close();
        }

        [Fact]
        public void HelpListsAndFiltersLibraryMethods()
        {
            // Help reads RENRENIA.xml beside the program: under the test host that is the test host's folder.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RENRENIA.xml"), Path.Combine(Application.StartupPath, "RENRENIA.xml"), true);
            // Setting library selects which XML documentation file is read.
            var help = new CSharpScripting.Help { library = "RENRENIA" };
            using (var answers = new ModalAnswers())
            {
                // A null filter lists every topic, and no message may appear while reading the
                // XML.
                help.PopulateMethodList(null);
                Assert.Empty(answers.Messages);
            }
            var topics = (ListBox)field(help, "lbTopics");
            Assert.Contains("Data", topicNames(topics));

            // Filtering by a method name keeps only the topic that contains it.
            help.PopulateMethodList("ReadDataTable");
            Assert.Equal(new[] { "Data" }, topicNames(topics));
            topics.SelectedIndex = 0;
            var classes = (ListBox)field(help, "lbClasses");
            classes.SelectedIndex = 0;
            var methods = (ListBox)field(help, "lbMethods");
            // Selecting the first topic, class and method in turn fills the method information
            // box.
            methods.SelectedIndex = 0;
            Assert.Contains("*** table", ((TextBox)field(help, "txtMethodInfo")).Text);
            help.Dispose();
        }

        private static string[] topicNames(ListBox topics)
        {
            // CopyTo into a string array throws if any item is not a string.
            var names = new string[topics.Items.Count];
            topics.Items.CopyTo(names, 0);
            return names;
        }
    }
}
