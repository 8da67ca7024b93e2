using System;
using System.IO;

namespace Callemex.Tests
{
    /// <summary>
    /// A folder under the temporary path, deleted with its files at the end of a test.
    /// </summary>
    public abstract class TempFolder : IDisposable
    {
        protected TempFolder()
        {
            Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
        }

        protected string Folder { get; }

        protected string Write(string name, string content)
        {
            var path = Path.Combine(Folder, name);
            File.WriteAllText(path, content);
            return path;
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
