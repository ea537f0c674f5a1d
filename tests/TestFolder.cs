using System;
using System.IO;

namespace TexMiLAB.Tests
{
    /// <summary>
    /// A new empty folder under the system's temporary folder for one test's files.
    /// </summary>
    public static class TestFolder
    {
        public static string Create()
        {
            // A new GUID for each call keeps the folders of different tests apart, so no test sees
            // or clears another test's files.
            string folder = Path.Combine(Path.GetTempPath(), "texmilab-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
