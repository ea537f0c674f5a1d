/*
 * Builds the header text placed at the top of a script. It emits #r directives loading four DLLs
 * from the application's startup folder, then using directives for base-library namespaces and
 * those DLLs, then a marker line after which user code goes. It ends with string declarations
 * carrying Program's project folder and resources path. The result is returned as one string whose
 * lines are ended by AppendLine.
 */
using System;
using System.Text;

using System.Windows.Forms;

namespace CSharpScripting
{
    public static class Common
    {
        public static readonly Type[] NamespaceAndAssemblyTypes = { typeof(int) };

        public static string getExternalReferences()
        {
            StringBuilder sb = new StringBuilder();
            // Opens a #r directive with a quoted path ending in a backslash: with a startup folder
            // of X:\app, the line below becomes #r "X:\app\RENRENIA.dll".
            string libraryPath = "#r \"" + Application.StartupPath + "\\";
            // Closes the quoted path that libraryPath opened.
            string q = "\"";
            // external libraries (.dll)
            sb.AppendLine("//----------------------------------------------------------");
            sb.AppendLine("// References to external libraries (.dll) and Namespaces");
            sb.AppendLine("//----------------------------------------------------------");
            sb.AppendLine();
            sb.AppendLine(libraryPath + "RENRENIA.dll" + q);
            sb.AppendLine(libraryPath + "LocalAI.dll" + q);
            sb.AppendLine(libraryPath + "Microsoft.ML.OnnxRuntime.dll" + q);
            sb.AppendLine(libraryPath + "Microsoft.ML.Tokenizers.dll" + q);
            sb.AppendLine();
            sb.AppendLine("using System.Collections.Generic;");
            sb.AppendLine("using System.Data;");
            sb.AppendLine("using System.Globalization;");
            sb.AppendLine("using System.IO;");
            sb.AppendLine("using System.Linq;");
            sb.AppendLine("using System.Text;");
            sb.AppendLine("using System.Text.RegularExpressions;");
            sb.AppendLine("using System.Xml;");
            sb.AppendLine();
            sb.AppendLine("using Microsoft.ML.OnnxRuntime;");
            sb.AppendLine("using Microsoft.ML.Tokenizers;");
            sb.AppendLine();
            sb.AppendLine("using RENRENIA;");
            sb.AppendLine("using RENRENIA.api;");
            sb.AppendLine("using RENRENIA.corpus.compilation;");
            sb.AppendLine("using RENRENIA.corpus.preprocessing;");
            sb.AppendLine("using RENRENIA.corpus.processing;");
            sb.AppendLine("using RENRENIA.data;");
            sb.AppendLine("using RENRENIA.data.network;");
            sb.AppendLine("using RENRENIA.data.neural;");
            sb.AppendLine("using RENRENIA.discourse;");
            sb.AppendLine("using RENRENIA.evaluation;");
            sb.AppendLine("using RENRENIA.mining.classification;");
            sb.AppendLine("using RENRENIA.mining.clustering;");
            sb.AppendLine("using RENRENIA.mining.topicmodel;");
            sb.AppendLine("using RENRENIA.neuralnet;");
            sb.AppendLine("using RENRENIA.statistics;");
            sb.AppendLine("using LocalAI;");
            sb.AppendLine();
            sb.AppendLine("//----------------------------------------------------------");
            sb.AppendLine("// Place your code below this line");
            sb.AppendLine("//----------------------------------------------------------");
            sb.AppendLine();
            // An empty projectFolder emits no projectFolder variable, so script code that names it
            // will not compile.
            if (Program.projectFolder != "")
            {
                // The value is written inside a verbatim @"..." literal of the generated code, so
                // backslashes in the path need no escaping.
                sb.AppendLine(@"string projectFolder = @""" + Program.projectFolder + @""";");
            }
            // resourcesPath is emitted with no check, unlike projectFolder.
            sb.AppendLine(@"string resourcesPath = @""" + Program.resourcesPath + @""";");
            sb.AppendLine();

            return sb.ToString();
        }
    }
}
