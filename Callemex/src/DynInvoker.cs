using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Callemex
{
    /// <summary>
    /// Reaches a driver assembly that the suite does not reference (such as the Oracle managed
    /// client) through reflection: the assembly is loaded by name when the invoker is made, and its
    /// types are found by their simple names.
    /// </summary>
    public class DynInvoker
    {
        private readonly Assembly _assembly;

        /// <summary>
        /// Loads the assembly, given with or without ".dll", from beside this assembly, or else by
        /// name from the usual probing paths; a missing assembly throws FileNotFoundException.
        /// </summary>
        public DynInvoker(string assemblyName)
        {
            var name = assemblyName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase)
                ? assemblyName.Substring(0, assemblyName.Length - 4)
                : assemblyName;
            var path = Path.Combine(Path.GetDirectoryName(typeof(DynInvoker).Assembly.Location) ?? string.Empty, name + ".dll");
            _assembly = File.Exists(path) ? Assembly.LoadFrom(path) : Assembly.Load(name);
        }

        /// <summary>
        /// Creates an instance of the type whose simple name is given, with the constructor that
        /// fits the arguments.
        /// </summary>
        public object CreateInstance(string typeName, params object[] args)
        {
            var type = _assembly.GetTypes().FirstOrDefault(t => t.Name == typeName);
            if (type == null)
            {
                throw new TypeLoadException(typeName + " is not in " + _assembly.FullName);
            }

            return Activator.CreateInstance(type, args);
        }

        /// <summary>
        /// The object as a T, or null when it is not one.
        /// </summary>
        public static T SafeCastTo<T>(object value) where T : class
        {
            return value as T;
        }

        /// <summary>
        /// Sets a public instance property; an enum value is converted to the property's own enum
        /// type by name.
        /// </summary>
        public static void SetProperty(object target, string propertyName, object value)
        {
            var property = target.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (property == null)
            {
                throw new MissingMemberException(target.GetType().FullName, propertyName);
            }

            if (value is Enum && property.PropertyType.IsEnum && property.PropertyType != value.GetType())
            {
                value = Enum.Parse(property.PropertyType, value.ToString());
            }

            property.SetValue(target, value, null);
        }
        /// <summary>
        /// The value of the named member of the assembly's OracleDbType enumeration.
        /// </summary>
        public int GetOracleDBType(string name)
        {
            var type = _assembly.GetTypes().First(t => t.IsEnum && t.Name == "OracleDbType");
            return Convert.ToInt32(Enum.Parse(type, name), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value of the property of that name whose type has the given full name (a type may
        /// hide an inherited property of the same name with one of another type).
        /// </summary>
        public object GetProperty(object target, string propertyName, string propertyTypeName)
        {
            var property = target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(p => p.Name == propertyName && p.PropertyType.FullName == propertyTypeName);
            if (property == null)
            {
                throw new MissingMemberException(target.GetType().FullName, propertyName);
            }

            return property.GetValue(target, null);
        }

        public static object InvokeMethod(object target, string methodName, object[] args)
        {
            var arguments = args ?? new object[0];
            var method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == arguments.Length);
            if (method == null)
            {
                throw new MissingMethodException(target.GetType().FullName, methodName);
            }

            return method.Invoke(target, arguments);
        }
    }
}
