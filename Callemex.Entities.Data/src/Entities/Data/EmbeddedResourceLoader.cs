/*
 * Opens a stream on a resource embedded in this class's own assembly, looked up by the assembly
 * name plus the file name.
 */
using System.IO;
using System.Reflection;

namespace Callemex.Entities.Data
{
    class EmbeddedResourceLoader
    {
        internal static System.IO.Stream LoadResource(string fileName)
        {
            var assembly = System.Reflection.Assembly.GetAssembly(typeof(EmbeddedResourceLoader));
            string n = assembly.GetName().Name;
            // For example, in an assembly named Foo, "a.xml" is looked up as "Foo.a.xml".
            return assembly.GetManifestResourceStream(n + "." + fileName);
        }
    }
}
