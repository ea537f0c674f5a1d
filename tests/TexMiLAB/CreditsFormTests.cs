extern alias texmilab;

using System.IO;
using System.Windows.Forms;
using TexMiLAB.Tests.SmallPrograms;
using Xunit;
using static TexMiLAB.Tests.TexMiLAB.FormDriver;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>Credits: the readme beside the resources folder and the disclaimer. (The author link hands its address to
    /// the system's URL opener through Process.Start, which this Mono cannot do: see the report.)</summary>
    public class CreditsFormTests
    {
        [Fact]
        public void ShowsTheReadmeBesideTheResources_AndTheDisclaimer()
        {
            string root = TestFolder.Create();
            string resources = Path.Combine(root, "resources");
            Directory.CreateDirectory(resources);
            // The readme goes in the parent of the resources folder, not inside it; the text is
            // checked word for word in the viewer.
            File.WriteAllText(Path.Combine(root, "readme.txt"), "TexMiLAB, a text-mining laboratory.");
            UseFolders(NewProject(), resources);

            OnUiThread(() =>
            {
                var credits = new texmilab::TexMiLAB.Credits();
                Assert.Equal("TexMiLAB, a text-mining laboratory.", Get<Control>(credits, "txtViewer").Text);

                // Messages shown while ModalAnswers is open are collected in answers.Messages, and
                // the disclaimer must add exactly one.
                using (var answers = new ModalAnswers())
                {
                    Press(credits, "DisclaimerLink_Click");
                    Assert.StartsWith("CSharp Scripting (the Software) is provided 'AS IS'", Assert.Single(answers.Messages));
                }
                // Disposed inside the same UI-thread call that created the form.
                credits.Dispose();
            });
        }
    }
}
