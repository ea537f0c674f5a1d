/*
 * Calls LLM.GenerateText for four provider and model pairs, and LLM.AnalyseImage for an image
 * model, against the local server started by StandIn. The asserts check both the reply and what
 * was sent. Text replies must carry the quoted sentence of the prompt, and the image reply must
 * report the size and colour of the picture that was encoded.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using RENRENIA.api;
using Xunit;

namespace TexMiLAB.Tests.Services
{
    public class LlmTests
    {
        [Theory]
        [InlineData("Cohere", "command-r")]
        [InlineData("Gemini", "gemini-2.0-flash")]
        [InlineData("Groq", "llama-3.1-8b-instant")]
        [InlineData("Mistral", "mistral-small")]
        public void GeneratesTextWithEachProvider(string provider, string model)
        {
            StandIn.Start();
            string prompt = "Summarise this text:\n\"\"\"\nCoffee farming shapes the economy of Colombia. Coffee exports grew again last year.\n\"\"\"";

            LLM.GenerateText("test-key", provider, model, prompt, new LLM.Parameters(200, 0.2, 5, 0.75), out string result);

            Assert.StartsWith("The text is mainly about coffee", result);
            // The reply's line breaks come back as Environment.NewLine, so the quoted sentence
            // must start on its own line.
            Assert.Contains(Environment.NewLine + "Coffee farming shapes the economy of Colombia.", result);
        }

        [Fact]
        public void DescribesAnImageWithMistral()
        {
            StandIn.Start();
            string base64;
            // A 6 by 4 bitmap is filled with one red colour, saved as PNG and Base64-encoded. The
            // expected description at the end checks exactly those dimensions and that colour.
            using (var bitmap = new Bitmap(6, 4))
            using (var stream = new MemoryStream())
            {
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.FromArgb(200, 30, 30));
                bitmap.Save(stream, ImageFormat.Png);
                base64 = Convert.ToBase64String(stream.ToArray());
            }

            LLM.AnalyseImage("test-key", "pixtral-12b-2409", base64, "PNG", "Transcribe the text of the image.", new LLM.Parameters(100, 0.2, 5, 0.75), out string result);

            Assert.Contains("PNG picture of 6 x 4 pixels, mostly reddish", result);
        }
    }
}
