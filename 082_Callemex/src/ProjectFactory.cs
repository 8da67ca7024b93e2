using System.IO;

using GARRALIN.KingdomProjectInfo;

namespace Callemex
{
    /// <summary>
    /// Project creation class
    /// </summary>
    public static class ProjectFactory
    {
        /// <summary>
        /// Writes version.txt into the directory, overwriting any existing file; the directory must
        /// already exist or StreamWriter throws.
        /// </summary>
        public static void CreateNew(string directory)
        {
            using (var outputStream = new StreamWriter(Path.Combine(directory, "version.txt")))
            {
                outputStream.Write(KingdomVersions.Kingdom2015);
            }
        }
    }
}
