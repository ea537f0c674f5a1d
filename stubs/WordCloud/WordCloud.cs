// Stand-in for the WordCloud library: new WordCloud(width, height).Draw(words, scores) lays the words out in an image,
// each with a font size that grows with its score, the highest scores first, placed on a spiral around the centre
// without overlapping; words that find no free place are left out.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;

namespace WordCloud
{
    /// <summary>
    /// Font sizes scale linearly between MinFontSize and MaxFontSize by score (their midpoint when
    /// all scores are equal), the spiral's horizontal reach is stretched by width/height, blank
    /// words are skipped, and placed words take the six palette colours in turn.
    /// </summary>
    public class WordCloud
    {
        private readonly int width;
        private readonly int height;
        private static readonly Color[] palette =
        {
            Color.FromArgb(0, 114, 178), Color.FromArgb(213, 94, 0), Color.FromArgb(0, 158, 115),
            Color.FromArgb(204, 121, 167), Color.FromArgb(86, 180, 233), Color.FromArgb(230, 159, 0)
        };

        public float MinFontSize { get; set; } = 10;
        public float MaxFontSize { get; set; } = 72;

        public WordCloud(int width, int height)
        {
            if (width <= 0 || height <= 0) { throw new ArgumentException("The image size must be positive."); }
            this.width = width;
            this.height = height;
        }

        public Image Draw(List<string> words, List<int> scores)
        {
            if (words == null || scores == null || words.Count != scores.Count)
            {
                throw new ArgumentException("Words and scores must be lists of the same length.");
            }
            Bitmap bmp = new Bitmap(width, height);
            List<RectangleF> placed = new List<RectangleF>();
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                if (words.Count == 0) { return bmp; }
                int max = scores.Max(), min = scores.Min();
                var order = Enumerable.Range(0, words.Count).OrderByDescending(i => scores[i]).ToList();
                int n = 0;
                foreach (int i in order)
                {
                    if (string.IsNullOrWhiteSpace(words[i])) { continue; }
                    float size = max == min ? (MinFontSize + MaxFontSize) / 2
                        : MinFontSize + (MaxFontSize - MinFontSize) * (scores[i] - min) / (float)(max - min);
                    using (Font font = new Font(FontFamily.GenericSansSerif, size, FontStyle.Bold, GraphicsUnit.Pixel))
                    {
                        SizeF box = g.MeasureString(words[i], font);
                        if (findPlace(box, placed, out RectangleF rect))
                        {
                            placed.Add(rect);
                            using (Brush brush = new SolidBrush(palette[n++ % palette.Length]))
                            {
                                g.DrawString(words[i], font, brush, rect.Location);
                            }
                        }
                    }
                }
            }
            return bmp;
        }

        bool findPlace(SizeF box, List<RectangleF> placed, out RectangleF rect)
        {
            double cx = width / 2.0, cy = height / 2.0;
            for (double t = 0; t < 200 * Math.PI; t += 0.1)
            {
                double r = 2 * t;
                float x = (float)(cx + r * Math.Cos(t) * width / height - box.Width / 2);
                float y = (float)(cy + r * Math.Sin(t) - box.Height / 2);
                RectangleF candidate = new RectangleF(x, y, box.Width, box.Height);
                if (x < 0 || y < 0 || x + box.Width > width || y + box.Height > height) { continue; }
                if (!placed.Any(p => p.IntersectsWith(candidate))) { rect = candidate; return true; }
            }
            rect = RectangleF.Empty;
            return false;
        }
    }
}
