/*
 * Asks a local language model for C# script code that uses the RENRENIA library. The constructor
 * reads the llm_path setting, lists the .gguf files in that folder by file name and selects the
 * first one. Pressing Ask puts a fixed instruction in front of the user's request, sends it to
 * LocalAI.GenerativeAI.GenerateText with the chosen model name and fixed generation parameters,
 * and shows the answer with the platform's line endings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RENRENIA.data;

namespace CSharpScripting
{
    /// <summary>
    /// Code assistant: asks a local language model (llm_path in CSharpScripting_settings.txt) for C# script code.
    /// </summary>
    public class CodeAssistant : Form
    {
        private ComboBox cbModels = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Size = new Size(400, 24) };
        private TextBox txtRequest = new TextBox { Multiline = true, Location = new Point(12, 44), Size = new Size(600, 80) };
        private Button btAsk = new Button { Text = "Ask", Location = new Point(537, 130) };
        private TextBox txtAnswer = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Location = new Point(12, 160), Size = new Size(600, 260) };

        public CodeAssistant()
        {
            Text = "Code assistant";
            ClientSize = new Size(624, 432);
            Controls.AddRange(new Control[] { cbModels, txtRequest, btAsk, txtAnswer });
            btAsk.Click += btAsk_Click;

            // The result is null when the settings file is missing or has no line for the
            // attribute, and then the model list stays empty.
            string llmPath = readSetting("llm_path");
            if (llmPath != null && Directory.Exists(llmPath))
            {
                Files.GetFilesFromDirectory(llmPath, @"\.gguf$", out List<string> models);
                cbModels.Items.AddRange(models.Select(Path.GetFileName).ToArray());
                // The first model is chosen so that Ask works without a pick when at least one
                // model was found.
                if (cbModels.Items.Count > 0) cbModels.SelectedIndex = 0;
            }
        }

        private void btAsk_Click(object sender, EventArgs e)
        {
            try
            {
                // With no model found, the combo box has no selection and the request stops here
                // with an explanation.
                if (cbModels.SelectedItem == null)
                    throw new ArgumentException("No model (.gguf) was found in the folder given by 'llm_path' in CSharpScripting_settings.txt.");
                Cursor.Current = Cursors.WaitCursor;
                string prompt = "Write a C# script that uses the RENRENIA library to do the following: " + txtRequest.Text;
                LocalAI.GenerativeAI.GenerateText(prompt, new LocalAI.GenerativeAI.LLM.Parameters(512, 0.2, 40, 0.9, 1.1), cbModels.SelectedItem.ToString(), false, Program.resourcesPath, out string result);
                // CRLF pairs are first reduced to "\n" so they are not doubled; then every "\n"
                // becomes the platform break, so "a\r\nb\nc" gives "a\r\nb\r\nc".
                txtAnswer.Text = result.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The wait cursor set before the call is reset here too, since an exception skips
                // the reset in the try block.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static string readSetting(string attribute)
        {
            // The settings file sits one level above the resources folder: a resources path of
            // "C:\App\resources\" gives "C:\App\CSharpScripting_settings.txt".
            string settings = Program.resourcesPath.Replace("resources\\", "") + "CSharpScripting_settings.txt";
            if (!File.Exists(settings)) return null;
            // The first line that begins with the attribute name is used.
            string line = File.ReadAllLines(settings).FirstOrDefault(l => l.StartsWith(attribute));
            // One separator character after the name is skipped and the rest trimmed, so "llm_path
            // C:\models" gives "C:\models".
            return line?.Substring(attribute.Length + 1).Trim();
        }
    }
}
