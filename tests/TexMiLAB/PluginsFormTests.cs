/*
 * Drives the plugins administration window through its private handlers and checks both its grids
 * and the plugins.xml it writes back. The first test serves a model folder built on disk, lists
 * one available and one installed plugin, then in a fixed order shows details, aborts an install,
 * installs, removes and leaves the window. Each step waits for the next entry in the collected
 * messages before asserting, so message indexes 0, 1 and 2 follow that order. After the window is
 * gone, the saved plugins.xml must record the new installed flags. The second test checks that a
 * size outside megabytes or gigabytes is refused with a message.
 */
extern alias texmilab;

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using TexMiLAB.Tests.SmallPrograms;
using Xunit;
using static TexMiLAB.Tests.TexMiLAB.FormDriver;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>Plugins Admin: details, install from the (stand-in) download host, abort, remove, and the state kept in plugins.xml.</summary>
    public class PluginsFormTests
    {
        /// <summary>
        /// Builds one plugin element by plain concatenation, so the arguments are not escaped and
        /// must not contain XML special characters. The installed value decides which grid the
        /// entry starts in: "no" puts it in the available grid and "yes" in the installed grid,
        /// which the row counts at the start of the first test rely on. The folder
        /// others\plugins\onnx is where the test later looks for installed and removed model files.
        /// </summary>
        static string plugin(string id, string name, string size, string installed)
        {
            return "<plugin><id>" + id + "</id><name>" + name + "</name><description>Model " + id + "</description>" +
                   "<url>https://models.example/" + id + "</url><licence>MIT</licence><size>" + size + "</size>" +
                   "<folder>others\\plugins\\onnx</folder><installed>" + installed + "</installed><link>" + id + "</link></plugin>";
        }

        /// <summary>
        /// Finds the row whose Plugin cell equals the name. Single throws when no row or more than
        /// one row matches. The helper ticks the Select cell, then invokes the click handler with
        /// column 0 and that row's index, so the form reacts to the tick.
        /// </summary>
        static void select(DataGridView grid, string name, object form)
        {
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Plugin"].Value == name);
            row.Cells["Select"].Value = true;
            Invoke(form, "gridTable_CellContentClick", grid, new DataGridViewCellEventArgs(0, row.Index));
        }

        [Fact]
        public void ShowsDetails_InstallsFromTheDownloadHost_Aborts_Removes_AndKeepsTheStateInPluginsXml()
        {
            // the download host serves a model folder made here; one other plugin is already installed
            string served = Path.Combine(TestFolder.Create(), "served");
            Directory.CreateDirectory(served);
            // The served folder is named after the plugin id, and its vocab.txt third line "hello"
            // is what the install check reads back from the resources.
            Directory.CreateDirectory(Path.Combine(served, "tiny-model"));
            File.WriteAllText(Path.Combine(served, "tiny-model", "model.onnx"), "onnx graph");
            File.WriteAllText(Path.Combine(served, "tiny-model", "vocab.txt"), "[PAD]\n[UNK]\nhello");

            string resources = Path.Combine(TestFolder.Create(), "resources");
            // An existing model folder for old-model, so removing it must delete this folder.
            string installedFolder = Path.Combine(resources, "others", "plugins", "onnx", "old-model");
            Directory.CreateDirectory(installedFolder);
            File.WriteAllText(Path.Combine(installedFolder, "model.onnx"), "old");
            UseFolders(NewProject(), resources);

            string xml = "<plugins>" + plugin("tiny-model", "Tiny model", "1 MB", "no") + plugin("old-model", "Old model", "2 MB", "yes") + "</plugins>";
            string saved = null;
            WithServer(served, () => WithStartupFile("plugins.xml", xml, () =>
            {
                OnUiThread(() =>
                {
                    var form = new texmilab::TexMiLAB.Plugins();
                    form.Show();
                    // Processes pending window messages before the grid rows are counted.
                    Application.DoEvents();
                    var available = Get<DataGridView>(form, "Available_gridTable");
                    var installed = Get<DataGridView>(form, "Installed_gridTable");
                    Assert.Equal(1, available.Rows.Count);
                    Assert.Equal(1, installed.Rows.Count);

                    using (var answers = new ModalAnswers())
                    {
                        // details
                        Invoke(form, "gridTable_CellContentDoubleClick", available, new DataGridViewCellEventArgs(1, 0));
                        // Assert.Single requires the double click to open exactly one window,
                        // whose text is then searched for the name and licence.
                        Assert.Contains("Name: Tiny model", Assert.Single(answers.Windows));
                        Assert.Contains("Licence: MIT", answers.Windows[0]);

                        // install, aborted at once
                        select(available, "Tiny model", form);
                        // Abort is pressed straight after Install, so the first message must be
                        // the halt text and the plugin must stay in the available grid.
                        Press(form, "Available_btInstall_Click");
                        Press(form, "Available_btAbort_Click");
                        // The last argument builds a diagnostic text from the messages so far and
                        // the progress bar's visibility.
                        WaitFor(() => answers.Messages.Count > 0, 20, () => string.Join(" / ", answers.Messages) + " progress visible: " + Get<Control>(form, "Available_progressBar").Visible);
                        Assert.Equal("The operation was halted by the user.", answers.Messages[0]);
                        WaitFor(() => !Get<Control>(form, "Available_progressBar").Visible);
                        Assert.Equal(1, available.Rows.Count);

                        // install
                        Press(form, "Available_btInstall_Click");
                        WaitFor(() => answers.Messages.Count > 1, 30, () => string.Join(" / ", answers.Messages));
                        // Index 1, because index 0 already holds the halt message from the aborted
                        // attempt.
                        Assert.Equal("The plugin 'tiny-model' was successfully installed!", answers.Messages[1]);
                        Assert.Equal("hello", File.ReadAllLines(Path.Combine(resources, "others", "plugins", "onnx", "tiny-model", "vocab.txt"))[2]);
                        // A successful install moves the row: none left available, two installed.
                        Assert.Equal(0, available.Rows.Count);
                        Assert.Equal(2, installed.Rows.Count);

                        // remove the old one
                        select(installed, "Old model", form);
                        Press(form, "Installed_btRemove_Click");
                        WaitFor(() => answers.Messages.Count > 2, 30, () => string.Join(" / ", answers.Messages));
                        Assert.Equal("The plugin 'old-model' was successfully removed!", answers.Messages[2]);
                        // Removal deletes the plugin's folder from the resources, not only its
                        // row.
                        Assert.False(Directory.Exists(installedFolder));

                        // leaving saves the state
                        Press(form, "btReturn_Click");
                        // Leaving the window either disposes or hides it; the test accepts both.
                        WaitFor(() => form.IsDisposed || !form.Visible);
                    }
                });
                // The file is read inside the startup-file callback, after the UI work returns,
                // and parsed only afterwards.
                saved = File.ReadAllText(Path.Combine(Application.StartupPath, "plugins.xml"));
            }));

            // Maps each plugin id to its installed flag. ToDictionary throws if the saved file
            // repeats an id.
            var state = XDocument.Parse(saved).Descendants("plugin").ToDictionary(p => p.Element("id").Value, p => p.Element("installed").Value);
            Assert.Equal("yes", state["tiny-model"]);
            Assert.Equal("no", state["old-model"]);
        }

        [Fact]
        public void RefusesAPluginWhoseSizeIsNotGivenInMegaOrGigabytes()
        {
            UseFolders(NewProject(), Path.Combine(TestFolder.Create()));
            // "12 KB" is the only entry, and its unit is neither MB nor GB.
            string xml = "<plugins>" + plugin("odd-model", "Odd model", "12 KB", "no") + "</plugins>";
            WithStartupFile("plugins.xml", xml, () => OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.Plugins();
                form.Show();
                Application.DoEvents();
                using (var answers = new ModalAnswers())
                {
                    select(Get<DataGridView>(form, "Available_gridTable"), "Odd model", form);
                    Press(form, "Available_btInstall_Click");
                    WaitFor(() => answers.Messages.Count > 0);
                    Assert.Equal("Invalid disk space format '12 KB' in the specifications of the plugin.", answers.Messages[0]);
                }
                // This test closes the window directly instead of pressing the return button.
                form.Close();
            }));
        }
    }
}
