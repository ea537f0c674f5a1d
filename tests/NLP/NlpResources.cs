/*
 * Finds the program's resources folder by walking up from the test run's base directory until a
 * folder holds 003_TexMiLAB/resources. It returns that path with a trailing slash so that callers
 * can append file names directly.
 */
using System;
using System.IO;

namespace TexMiLAB.Tests.NLP
{
    /// <summary>
    /// The resources folder of the TexMiLAB program (003_TexMiLAB/resources), as resourcesPath (with a trailing separator).
    /// </summary>
    public static class NlpResources
    {
        public static string Path
        {
            get
            {
                string folder = AppDomain.CurrentDomain.BaseDirectory;
                // TrimEnd drops a trailing separator first. Without it, GetParent of "dir/" gives
                // "dir" itself and the loop would not move up.
                while (folder != null && !Directory.Exists(System.IO.Path.Combine(folder, "003_TexMiLAB", "resources")))
                {
                    folder = Directory.GetParent(folder.TrimEnd('/', '\\'))?.FullName;
                }
                // folder becomes null once the root has been passed with no match.
                if (folder == null)
                    throw new DirectoryNotFoundException("003_TexMiLAB/resources");
                return System.IO.Path.Combine(folder, "003_TexMiLAB", "resources") + "/";
            }
        }
    }
}
