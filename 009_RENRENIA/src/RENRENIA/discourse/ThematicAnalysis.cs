using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using RENRENIA.data;

namespace RENRENIA.discourse
{
    /// @brief Provides methods for performing thematic analysis of discourse (CDA).
    public class ThematicAnalysis
    {
        /// @brief Extracts key passages containing relevant information from documents.
        /// @param parameters Discourse (language, domain, location, description, project, temperature).
        /// @param documentsFolder Folder containing the input documents (UTF-8 format).
        /// @param resourcesPath Path to the folder containing the LLM prompts and other resources.
        /// @param text Output parameter. Resulting text.
        public static void ExtractPassages(Discourse.Parameters parameters, string documentsFolder, string resourcesPath, out string text)
        {
            // Revisar la existencia del directorio
            if (!Directory.Exists(documentsFolder))
            {
                // Checked first so a wrong path fails with this message instead of a
                // DirectoryNotFoundException from GetFiles.
                throw new ArgumentException("The documents folder does not exist.");
            }

            // Obtener las rutas de los documentos
            string[] files = Directory.GetFiles(documentsFolder);
            // GetFiles lists only the top level of the folder, so subfolders are ignored. Each
            // file gets one slot in texts.
            var texts = new string[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                string fileText1;
                Files.ReadText(files[i], out fileText1);
                texts[i] = fileText1;
            }

            // Calcular la cantidad de palabras a extraer por cada fragmento
            int rate = 33;
            // wordsCount holds the number of files read, so every chunk groups whole documents.
            // Example with 70 files: chunksCount = ceil(70/33) = 3, wordsInEachChunk = ceil(70/3)
            // = 24, max_words = ceil(24/3) * 1500 / 6 = 8 * 250 = 2000. With no files chunksCount
            // is 0, no chunk is sent and text ends empty.
            int wordsCount = texts.Length;
            int chunksCount = (int)Math.Ceiling(wordsCount / (double)rate);
            int wordsInEachChunk = (int)Math.Ceiling((double)wordsCount / chunksCount);
            // The product is taken before dividing by 6, and 1500/6 is exactly 250, so the budget
            // grows by 250 for every started group of 3 files.
            int max_words = (int)Math.Ceiling(wordsInEachChunk / 3.0) * 1500 / 6;

            // Extraer los pasajes clave por cada fragmento
            var chunkResults = new string[chunksCount];
            
            // Variable para rastrear la posición de inicio en `texts`  
            int currentStartIndex = 0;  
            for (int i = 0; i < chunksCount; i++)
            {
                // Calcular el tamaño total del fragmento actual  
                int totalSize = 0;
                // Clamped to wordsCount so the last chunk takes only the remainder (24, 24 and 22
                // files for 70). Because currentStartIndex moves to maxIndex, no file is used
                // twice or skipped.
                int maxIndex = Math.Min(currentStartIndex + wordsInEachChunk, wordsCount);
                for (int j = currentStartIndex; j < maxIndex; j++)
                {
                    // The capacity counts each text plus the newline AppendLine adds, so the
                    // builder does not grow. Null texts are skipped in both passes so the sizes
                    // stay in step.
                    if (texts[j] != null)
                        totalSize += texts[j].Length + Environment.NewLine.Length;
                }

                // Crear el StringBuilder con el tamaño exacto  
                var chunkBuilder = new StringBuilder(totalSize);
                for (int j = currentStartIndex; j < maxIndex; j++)
                {
                    if (texts[j] != null)
                    {
                        chunkBuilder.AppendLine(texts[j]);
                    }
                }

                // Obtener el texto del fragmento  
                string chunkText = chunkBuilder.ToString();

                // Extraer los pasajes clave  
                if (!string.IsNullOrEmpty(chunkText))
                {
                    // There is one LLM call per non-empty chunk, and every chunk gets the same
                    // max_words budget.
                    chunkResults[i] = extractPassagesFromChunk(chunkText, parameters, max_words, resourcesPath);
                }
                else
                {
                    // An empty chunk still fills its slot so chunkResults stays aligned with the
                    // chunk index. It is dropped when the results are combined.
                    chunkResults[i] = string.Empty;
                }

                // Actualizar la posición de inicio para el siguiente fragmento  
                currentStartIndex = maxIndex;
            }

            // Combinar los resultados 
            int totalResultSize = 0;
            for (int i = 0; i < chunkResults.Length; i++)
            {
                if (!string.IsNullOrEmpty(chunkResults[i]))
                    totalResultSize += chunkResults[i].Length + Environment.NewLine.Length;
            }

            // This uses the same sizing rule as the chunk builder: each non-empty result plus one
            // newline.
            var resultBuilder = new StringBuilder(totalResultSize);
            // Combinar los resultados
            for (int i = 0; i < chunkResults.Length; i++)
            {
                if (!string.IsNullOrEmpty(chunkResults[i]))
                {
                    resultBuilder.AppendLine(chunkResults[i]);
                }
            }

            text = resultBuilder.ToString();

            // Preparar la salida del método.
            if (!string.IsNullOrEmpty(text))
            {
                // Eliminar líneas vacías y líneas duplicadas, conservando el orden
                var seen = new HashSet<string>();
                // Keeps the first occurrence of each line, in order. Matching is exact, so lines
                // that differ only in case or surrounding spaces are all kept.
                var cleaned = new StringBuilder();

                using (var reader = new StringReader(text))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Saltar líneas que sean solo espacios en blanco
                        if (string.IsNullOrWhiteSpace(line))
                            continue;

                        // Solo añadir si no se ha visto antes
                        if (seen.Add(line))
                        {
                            // The newline goes before every line but the first, so the result has
                            // no trailing newline.
                            if (cleaned.Length > 0)
                                cleaned.AppendLine();
                            cleaned.Append(line);
                        }
                    }
                }
                text = cleaned.ToString();
            }
        }

        /// @brief Performs thematic analysis and returns themes.
        /// @param text Input text (500K max).
        /// @param parameters Discourse (language, domain, location, description, project, temperature).
        /// @param documentsFolder Folder containing the input documents (UTF-8 format).
        /// @param resourcesPath Path to the folder containing the LLM prompts and other resources.
        /// @param result Output parameter. Themes.
        public static void GenerateThemes(string text, Discourse.Parameters parameters, string documentsFolder, string resourcesPath, out string result)
        {
            // Revisar la entrada.
            text = text.Trim(new char[] { ' ', '\t', '\r', '\n' });
            // The length limits apply to the trimmed text.
            if (text == null || text.Length == 0)
            {
                throw new ArgumentException("The text should not be empty.");
            }
            if (text.Length > 500000)
            {
                throw new ArgumentException("The text is too long (max. 500,000 characters).");
            }
            if (parameters == null)
            {
                throw new ArgumentException("The Parameters should not be null.");
            }
            // Above 50,000 characters the given text only decides this branch. The prompt then
            // receives the condensed passages from the documents folder, not the text itself.
            if (text.Length > 50000)
            {
                // Revisar si ya existe un texto condensado para el documento.
                string file_name = documentsFolder.Replace("docs", "condensed_text.txt");
                // An existing file is reused as is, so it must be deleted to extract passages
                // again, for example after the description changes.
                if (File.Exists(file_name))
                {
                    Files.ReadText(file_name, out text);
                }
                else
                {
                    // Extraer los pasajes relevantes ajustados a la descripción del análisis.
                    ExtractPassages(parameters, documentsFolder, resourcesPath, out text);
                    // Guardar el texto condensado.
                    Editor.Overwrite(text, file_name);
                }
            }
            // Obtener el contenido del prompt.
            string input;
            // resourcesPath is concatenated directly, so it must end with a directory separator.
            Files.ReadText(resourcesPath + "prompts\\cda\\thematic.txt", out input);
            // [TEXT] is replaced first, so placeholder tokens that appear inside the text are also
            // replaced by the calls below.
            input = input.Replace("[TEXT]", text);
            input = input.Replace("[LANGUAGE]", Discourse.identifyLanguage(parameters.language));
            input = input.Replace("[DESCRIPTION]", parameters.description);
            input = input.Replace("[DOMAIN]", parameters.domain);
            input = input.Replace("[LOCATION]", parameters.location);

            // Obtener el XML con los temas
            result = Discourse.getLLMResult(input, parameters);
            // Only the Themes element of the response is kept. Display reads it through
            // /Themes/PrimaryTheme.
            result = Discourse.extractXml(result, "Themes"); // Extraer el XML.
        }

        /// @brief Displays the themes.
        /// @param themes XML containing the thematic hierarchy and supporting quotations.
        /// @param report Output parameter. Report of the themes.
        public static void Display(string themes, out string report)
        {
            // Revisar la entrada.
            if (themes == null || themes.Length == 0)
            {
                throw new ArgumentException("Themes should not be empty.");
            }

            bool valid;
            // The XML is validated before LoadXml. The error message sends the user to the stored
            // thematic.xml.
            data.DataMisc.ValidateXml(themes, out valid);
            if (!valid)
            {
                throw new ArgumentException("The XML structure of the result is NOT valid." +
                       Environment.NewLine + "Modify/delete the 'thematic.xml' file in the qualitative folder," +
                       Environment.NewLine + "and then generate the thematic analysis again.");
            }

            // Preparar los encabezados de la salida.
            var report_bd = new StringBuilder();
            var headings = prepareHeadings();

            report_bd.AppendLine(headings["Title"] + Environment.NewLine);

            var xml = new XmlDocument();
            xml.LoadXml(themes);

            var primaryThemes = xml.SelectNodes("/Themes/PrimaryTheme");
            int ptCount = 1;
            // Primary themes are numbered "1-", "2-". Secondary themes are numbered "1.1", "1.2",
            // restarting under each primary. A missing Name or Description yields null, which
            // concatenation and AppendLine write as empty text.
            foreach (XmlNode pt in primaryThemes)
            {
                string ptName = pt.SelectSingleNode("Name")?.InnerText;
                string ptDescription = pt.SelectSingleNode("Description")?.InnerText;

                // Escribir el tema primario 
                report_bd.AppendLine("" + ptCount.ToString() + "- " + headings["PrimaryTheme"] + ptName + Environment.NewLine);
                report_bd.AppendLine(ptDescription + Environment.NewLine);
                // Escribir el tema secundario 
                var secondaryThemes = pt.SelectNodes("SecondaryTheme");
                int stCount = 1;
                foreach (XmlNode st in secondaryThemes)
                {
                    string stName = st.SelectSingleNode("Name")?.InnerText;
                    string stDescription = st.SelectSingleNode("Description")?.InnerText;

                    report_bd.AppendLine("" + ptCount.ToString() + "." + stCount.ToString() + " " + headings["SecondaryTheme"] + stName + Environment.NewLine);
                    report_bd.AppendLine(stDescription + Environment.NewLine);
                    stCount++;

                    // Escribir la cita
                    var quotations = st.SelectNodes("Quotation");
                    // Each quotation is written as the heading plus its text, then the explanation
                    // followed by a blank line.
                    foreach (XmlNode qt in quotations)
                    {
                        string quotationText = qt.SelectSingleNode("Text")?.InnerText;
                        string explanation = qt.SelectSingleNode("Explanation")?.InnerText;

                        report_bd.AppendLine(headings["Quotation"] + quotationText);
                        report_bd.AppendLine(explanation + Environment.NewLine);
                    }
                    report_bd.AppendLine();
                }
                ptCount++;
            }
            // Trim drops the blank lines left after the last theme before special characters are
            // restored.
            report = Discourse.recoverSpecialChars(report_bd.ToString().Trim());
        }

        /// @brief Extracts passages from a text chunk.
        /// @param textChunk Chunk of the original text.
        /// @param parameters Discourse (language, domain, location, description, project, temperature).
        /// @param max_words Maximum number of words for the result.
        /// @param resourcesPath Path to the folder containing the LLM prompts and other resources.
        /// @return Extracted passages.
        private static string extractPassagesFromChunk(string textChunk, Discourse.Parameters parameters, int max_words, string resourcesPath)
        {
            // An empty chunk returns at once, with no prompt read and no LLM call.
            if (string.IsNullOrEmpty(textChunk))
                return string.Empty;

            // Obtener el contenido del prompt.
            string input;
            Files.ReadText(resourcesPath + "prompts\\cda\\passage_extraction.txt", out input);
            input = input.Replace("[TEXT]", textChunk);
            input = input.Replace("[DOMAIN]", parameters.domain);
            input = input.Replace("[LOCATION]", parameters.location);
            input = input.Replace("[MAX_WORDS]", max_words.ToString());


            // Extraer los pasajes de texto.
            return Discourse.getLLMResult(input, parameters);
        }

        /// @brief Prepares the headings for the themes.
        /// @return Headings for the themes.
        private static Dictionary<string, string> prepareHeadings()
        {
            // These keys must match the ones Display looks up. A missing key throws
            // KeyNotFoundException.
            var headings = new Dictionary<string, string>()
            {
                { "Title", "Report of the Thematic Analysis" },
                { "PrimaryTheme", "Primary theme: " },
                { "SecondaryTheme", "Secondary theme: " },
                { "Quotation", "Quotation: " }
            };
            return headings;
        }
    }
}
