using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;

namespace RENRENIA.data
{
    /// <summary>
    /// To work with the multimedia files of a project: subtitles of videos and images.
    /// </summary>
    public static class Multimedia
    {
        private static readonly Encoding encoding = Encoding.GetEncoding("iso-8859-1");

        /// <summary>
        /// To convert a captions file (tab-separated: ID, Start, End, caption; times hh:mm:ss.fff or hh:mm:ss,fff)
        /// into a SubRip (.srt) file: number, "start --> end" with comma milliseconds, text and a blank line per caption.
        /// </summary>
        /// <param name="captionsFile"> Captions file with a header line. </param>
        /// <param name="srtFile"> SRT file to write. </param>
        public static void ConvertCaptionsToSRT(string captionsFile, string srtFile)
        {
            Files.ReadDataTable(captionsFile, out System.Data.DataTable captions);

            StringBuilder sb = new StringBuilder();
            int number = 1;
            foreach (System.Data.DataRow row in captions.Rows)
            {
                sb.Append(number.ToString(CultureInfo.InvariantCulture)).Append("\r\n");
                sb.Append(FormatSrtTime(row["Start"].ToString())).Append(" --> ").Append(FormatSrtTime(row["End"].ToString())).Append("\r\n");
                sb.Append(row["caption"].ToString()).Append("\r\n\r\n");
                number++;
            }
            File.WriteAllText(srtFile, sb.ToString(), encoding);
        }

        private static string FormatSrtTime(string time)
        {
            TimeSpan ts = TimeSpan.Parse(time.Trim().Replace(',', '.'), CultureInfo.InvariantCulture);
            return ts.ToString(@"hh\:mm\:ss\,fff", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// To get the width and height in pixels of an image file.
        /// </summary>
        public static void GetImageResolution(string imageFile, ref int width, ref int height)
        {
            using (Image image = Image.FromFile(imageFile))
            {
                width = image.Width;
                height = image.Height;
            }
        }

        /// <summary>
        /// To write a copy of an image that fits in maxWidth x maxHeight, keeping its proportions, in the format of the new file's extension.
        /// </summary>
        public static void ResizeImage(string imageFile, string resizedImageFile, int maxWidth, int maxHeight)
        {
            using (Image image = Image.FromFile(imageFile))
            {
                double ratio = Math.Min(1.0, Math.Min((double)maxWidth / image.Width, (double)maxHeight / image.Height));
                int width = Math.Max(1, (int)Math.Round(image.Width * ratio));
                int height = Math.Max(1, (int)Math.Round(image.Height * ratio));

                using (Bitmap resized = new Bitmap(width, height))
                {
                    using (Graphics g = Graphics.FromImage(resized))
                    {
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.DrawImage(image, 0, 0, width, height);
                    }
                    resized.Save(resizedImageFile, GetFormat(resizedImageFile, image.RawFormat));
                }
            }
        }

        private static ImageFormat GetFormat(string file, ImageFormat original)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg": return ImageFormat.Jpeg;
                case ".png": return ImageFormat.Png;
                case ".gif": return ImageFormat.Gif;
                case ".bmp": return ImageFormat.Bmp;
                case ".tif":
                case ".tiff": return ImageFormat.Tiff;
                default: return original;
            }
        }
    }
}
