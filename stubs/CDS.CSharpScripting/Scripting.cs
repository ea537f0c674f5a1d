// Stand-in for CDS.CSharpScripting (not served): compiles and runs C# scripts on Microsoft.CodeAnalysis.CSharp.Scripting.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Scripting;
using Microsoft.CodeAnalysis.Scripting;

namespace CDS.CSharpScripting
{
    public class CompilationOutput
    {
        public int WarningCount { get; internal set; }
        public int ErrorCount { get; internal set; }
        public List<string> Messages { get; } = new List<string>();
    }

    public class CompiledScript
    {
        public CompilationOutput CompilationOutput { get; } = new CompilationOutput();
        internal Script<object> Script { get; set; }
    }

    public static class ScriptCompiler
    {
        internal static List<Type> DefaultTypes = new List<Type>();

        // Framework assemblies that scripts can use without a #r line.
        private static readonly Type[] frameworkTypes = { typeof(object), typeof(Uri), typeof(Enumerable), typeof(System.Data.DataTable), typeof(System.Xml.XmlDocument), typeof(System.Xml.Linq.XDocument), typeof(System.Windows.Forms.Form), typeof(System.Drawing.Image), typeof(System.Net.Http.HttpClient) };

        /// <summary>
        /// Compiles a script, with the namespaces and assemblies of the default types, and reports its warnings and errors.
        /// </summary>
        public static CompiledScript Compile(string script)
        {
            ScriptOptions options = ScriptOptions.Default
                .WithReferences(frameworkTypes.Concat(DefaultTypes).Select(type => type.Assembly).Distinct())
                .WithImports(new[] { "System" }.Concat(DefaultTypes.Select(type => type.Namespace)).Distinct())
                .WithMetadataResolver(ScriptMetadataResolver.Default.WithBaseDirectory(AppDomain.CurrentDomain.BaseDirectory));
            CompiledScript compiled = new CompiledScript { Script = CSharpScript.Create<object>(script, options) };
            foreach (Diagnostic diagnostic in compiled.Script.Compile())
            {
                if (diagnostic.Severity == DiagnosticSeverity.Error) compiled.CompilationOutput.ErrorCount++;
                else if (diagnostic.Severity == DiagnosticSeverity.Warning) compiled.CompilationOutput.WarningCount++;
                else continue;
                compiled.CompilationOutput.Messages.Add(diagnostic.ToString());
            }
            return compiled;
        }
    }

    public static class ScriptRunner
    {
        /// <summary>
        /// Runs a compiled script; a script that did not compile throws with its errors.
        /// </summary>
        public static object Run(CompiledScript compiledScript, object globals)
        {
            if (compiledScript.CompilationOutput.ErrorCount > 0)
                throw new InvalidOperationException("The script has compilation errors.");
            return compiledScript.Script.RunAsync(globals).GetAwaiter().GetResult().ReturnValue;
        }
    }

    /// <summary>
    /// While it lives, everything written to the console is handed to the given action.
    /// </summary>
    public class ConsoleOutputHook : IDisposable
    {
        private readonly TextWriter original;

        public ConsoleOutputHook(Action<string> write)
        {
            original = Console.Out;
            Console.SetOut(new ActionWriter(write));
        }

        public void Dispose()
        {
            Console.SetOut(original);
        }

        private class ActionWriter : TextWriter
        {
            private readonly Action<string> write;

            public ActionWriter(Action<string> write) { this.write = write; }

            public override Encoding Encoding => Encoding.UTF8;

            public override void Write(char value) { write(value.ToString()); }

            public override void Write(string value) { write(value); }
        }
    }
}
