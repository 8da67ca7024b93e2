using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace FENVITEC.IP.Utils
{
    /// <summary>
    /// Finds the types of a binary stream by assembly and type name alone, so objects written by
    /// another version of an assembly read back into this one.
    /// </summary>
    public class VersionIndependentBinder : SerializationBinder
    {
        private static readonly Regex AssemblyDetails = new Regex(@",\s*(Version|Culture|PublicKeyToken)=[^,\]]*");

        public override Type BindToType(string assemblyName, string typeName)
        {
            string name = AssemblyDetails.Replace(typeName, "");
            string assembly = new AssemblyName(assemblyName).Name;
            Type type = Type.GetType(name + ", " + assembly, false);
            if (type != null)
                return type;
            foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = loaded.GetType(name, false);
                if (type != null)
                    return type;
            }
            return null;
        }
    }
}
