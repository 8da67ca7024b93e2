/*
 * Loads a named assembly from the given folder as Name.dll whatever version was requested, since
 * matching ignores everything after the name; returns null if the file is absent.
 */
using System.IO;
using System.Reflection;

namespace FENVITEC.IP.Fenlevex.CustomAssemblyResolver {
    class VersionIndependentAssemblyResolver : AssemblyResolverBase {
        public VersionIndependentAssemblyResolver(string name)
            : base(name) {
        }

        protected override string ResolutionType { get { return "Version Independent"; } }

        public override Assembly Resolve(string folder) {
            var path = Path.GetFullPath(Path.Combine(folder, AssemblyName + ".dll"));
            return File.Exists(path) ?
                Assembly.LoadFile(path) :
                null;
        }
    }
}
