using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis;
using UglyToad.PdfPig.DocumentLayoutAnalysis.PageSegmenter;
using UglyToad.PdfPig.DocumentLayoutAnalysis.ReadingOrderDetector;
using UglyToad.PdfPig.DocumentLayoutAnalysis.WordExtractor;

namespace RENRENIA.corpus.preprocessing
	{
	/// <summary>
	/// Class with utilities to convert file content.
	/// </summary>
	public class FileConversion
		{
		/// <summary>
		/// converts a PDF file to TXT
		/// </summary>
		/// <param name="fileName">File name.</param>
		/// <param name="result">String containing the converted file.</param>
		public static void ConvertPDFtoTXT(string fileName, out string result)
			{
			StringBuilder text = new StringBuilder();

			using (PdfDocument document = PdfDocument.Open(fileName))
				{
				foreach (Page page in document.GetPages())
					{
					var rawLetters = page.Letters;
					var words = new NearestNeighbourWordExtractor().GetWords(rawLetters);
					var textBlocks = DocstrumBoundingBoxes.Instance.GetBlocks(words);
					// Each stage consumes the previous one's output, so letters, words, blocks,
					// reading order must run in this sequence.
					var pageText = UnsupervisedReadingOrderDetector.Instance.Get(textBlocks);

					foreach (TextBlock txt in pageText)
						{
						// FormKC folds compatibility characters such as the ligature "ﬁ" into
						// plain "fi", so extracted text matches ordinary spelling.
						text.Append(txt.Text.Normalize(NormalizationForm.FormKC));
						text.AppendLine();
						}

					// A blank line marks each page boundary.
					text.AppendLine();
					}
				}

			result = text.ToString();
			}

		/// <summary>
		/// converts an XML file to TXT format
		/// using XSLT transformation.
		/// </summary>
		/// <param name="xmlFile">Path to XML file.</param>
		/// <param name="xslFile">Path to XSLT file.</param>
		/// <param name="result">XSL transformation result.</param>
		public static void ConvertXMLwithXSL(string xmlFile, string xslFile, out string result)
			{
			StringBuilder sb = new StringBuilder();

			XmlReaderSettings settings = new XmlReaderSettings();
			// Ignore lets files with a DOCTYPE load instead of throwing, as the default Prohibit
			// would, but the DTD is not processed.
			settings.DtdProcessing = DtdProcessing.Ignore;

			using (XmlReader xmlReader = XmlReader.Create(xmlFile, settings))
				{
				XslCompiledTransform xsl = new XslCompiledTransform();
				xsl.Load(xslFile);

				using (TextWriter stringWriter = new StringWriter(sb))
					{
					// No XSLT parameters are passed.
					xsl.Transform(xmlReader, null, stringWriter);
					}
				}
			result = sb.ToString();
			}
		}
	}
