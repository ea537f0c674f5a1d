extern alias texmilab;

using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TexMiLAB.Tests.SmallPrograms;
using Xunit;
using static TexMiLAB.Tests.TexMiLAB.FormDriver;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>Credits: the readme beside the resources folder, the author's page, the disclaimer.</summary>
    public class CreditsFormTests
    {
        [Fact]
        public void ShowsTheReadme_OpensTheAuthorPage_ShowsTheDisclaimer()
        {
            string root = TestFolder.Create();
            string resources = Path.Combine(root, "resources");
            Directory.CreateDirectory(resources);
            File.WriteAllText(Path.Combine(root, "readme.txt"), "TexMiLAB, a text-mining laboratory.");
            UseFolders(NewProject(), resources);

            // the system's URL opener (xdg-open) is replaced by one that writes down the address it is given
            string bin = Path.Combine(root, "bin");
            Directory.CreateDirectory(bin);
            string opened = Path.Combine(root, "opened.txt");
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                OnUiThread(() =>
                {
                    var credits = new texmilab::TexMiLAB.Credits();
                    Assert.Equal("TexMiLAB, a text-mining laboratory.", Get<Control>(credits, "txtViewer").Text);

                    Press(credits, "authorWebLink_Click");

                    using (var answers = new ModalAnswers())
                    {
                        Press(credits, "DisclaimerLink_Click");
                        Assert.StartsWith("CSharp Scripting (the Software) is provided 'AS IS'", Assert.Single(answers.Messages));
                    }
                    credits.Dispose();
                });
                WaitFor(() => File.Exists(opened) && File.ReadAllText(opened).Trim() != "", 20);
                Assert.Equal("http://author.example/cv/index.html", File.ReadAllText(opened).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
