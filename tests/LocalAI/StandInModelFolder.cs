using System.IO;

namespace TexMiLAB.Tests.LocalAI
{
    /// <summary>
    /// One resources folder for the LocalAI tests, with the stand-in model folders written by stubs/ModelMaker
    /// (LocalAI keeps its loaded models for the whole process, so every test uses the same folder).
    /// Ends with a separator, as LocalAI's callers give it.
    /// </summary>
    internal static class StandInModelFolder
    {
        private static string resourcesPath;
        private static readonly object gate = new object();

        public static string ResourcesPath
        {
            get
            {
                // The lock makes the folder get written once even when test classes run in
                // parallel. resourcesPath is set only after Write returns, so no caller gets a
                // half-written folder.
                lock (gate)
                {
                    if (resourcesPath == null)
                    {
                        // The trailing separator is needed because callers append file names to
                        // this path directly.
                        string folder = Path.Combine(TestFolder.Create(), "resources") + Path.DirectorySeparatorChar;
                        ModelMaker.StandInModels.Write(folder);
                        resourcesPath = folder;
                    }
                    return resourcesPath;
                }
            }
        }
    }
}
