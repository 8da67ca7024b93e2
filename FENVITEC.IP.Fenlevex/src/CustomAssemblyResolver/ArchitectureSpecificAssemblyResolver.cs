/*
 * Resolves a named assembly from the x64 subfolder of a given folder. It tries the name with a .64
 * suffix first, then the plain name, and returns null when neither file exists.
 */
using System.IO;
using System.Reflection;

namespace FENVITEC.IP.Fenlevex.CustomAssemblyResolver {
    class ArchitectureSpecificAssemblyResolver : AssemblyResolverBase {
        const string x64Folder = "x64";
        const string x64append = ".64";
        public ArchitectureSpecificAssemblyResolver(string originalName, string customName)
            : base(originalName) {
            CustomName = customName;
        }

        /// <summary>
        /// Uses the same name both for matching requests and for the file lookup.
        /// </summary>
        public ArchitectureSpecificAssemblyResolver(string name)
            : this(name, name) {
        }

        protected string CustomName { get; private set; }

        protected override string ResolutionType { get { return "Architecture Specific"; } }

        public override Assembly Resolve(string folder) {
            string append = x64append;
            string customFolder = x64Folder;
            string subFolder = Path.Combine(folder, customFolder);

            // With folder bin and CustomName Lib, this tries bin\x64\Lib.64.dll first, then
            // bin\x64\Lib.dll.
            string path = Path.GetFullPath(Path.Combine(subFolder, CustomName + append + ".dll"));
            if ( !File.Exists(path) ) {
                path = Path.GetFullPath(Path.Combine(subFolder, CustomName + ".dll"));
            }

            return File.Exists(path) ? Assembly.LoadFile(path) : null;
        }
    }
}
