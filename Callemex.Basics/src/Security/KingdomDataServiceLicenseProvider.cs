namespace Callemex.Security
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text;
    using Callemex;

    /// <summary>
    /// Provides a basic LicenseProvider which verifies the mere existence of a valid license.
    /// LicenseProvider is the class that responsible for managing license for a component. 
    /// Licensed components call a license provider derived class, 
    /// specified by a License Provider custom attribute when they are constructed.
    /// It is up to the provider to determine how the license is generated for a component and how it is verified.
    /// NET's base class library provides two built-in licensing implementations:
    /// 1. A custom attribute that implements LicenseProviderAttribute.
    /// 2. The LicenseManager class.
    /// </summary>
    public class KingdomDataServiceLicenseProvider : LicFileLicenseProvider
    {
        /// <summary>
        /// Internal and writable, so code in this assembly can replace how the license resource
        /// stream is found. GetRuntimeLicense always reads through it.
        /// </summary>
        internal static Func<Type, Stream> GetLicenseStream = GetLicenseStreamInternal;

        /// <summary>
        /// Requests and verifies a license for the given type.
        /// </summary>
        /// <param name="context">A <see cref="LicenseContext"/> that specifies where you can use the licensed object.</param>
        /// <param name="type">The <see cref="Type"/> of the licensed object to request and verify a license for.</param>
        /// <param name="instance">An instance of the licensed object.</param>
        /// <param name="allowExceptions"><see langword="true"/> if a <see cref="LicenseException"/> should be thrown when the component cannot be granted a license; otherwise <see langword="false"/>.</param>
        /// <returns>
        /// An instance of <see cref="LicenseProvider"/>.
        /// </returns>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            if (context.UsageMode == LicenseUsageMode.Designtime)
            {
                // design mode is handled differently as we need re-generate license file in design mode when the license file is missing, or lost valid license key
                return CreateDesigntimeLicense(context, type);
            }

            // At run time no file is read; the key comes only from the embedded license resource.
            // allowExceptions is not consulted on either path.
            return GetRuntimeLicense(context, type);
        }

        internal License CreateDesigntimeLicense(LicenseContext context, Type type)
        {
            // Stays null when the file is missing or its first line fails IsKeyValid. The caller
            // gets null, not an exception.
            var result = default(License);

            // FullyQualifiedName of the Module containing the Type
            string dataService = type.Module.FullyQualifiedName;

            // Directory part
            string newPath = Path.GetDirectoryName(dataService) + Encoding.ASCII.GetString(_licx);

            // Path is the licensed type's module directory plus a fixed suffix from a byte table.
            if (File.Exists(newPath))
            {
                string key;
                using (Stream stream = new FileStream(newPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (var reader = new StreamReader(stream))
                    {
                        // Only the first line is the key. An empty file yields null, which
                        // IsKeyValid rejects.
                        key = reader.ReadLine();
                    }
                }

                if (IsKeyValid(key, type))
                {
                    // License file valid, nothing to do with file.
                    // we need read configuration file to get database connection info to encrypt into a key.
                    var licenseKey = CustomPasswordEncryptor.EncryptPassword(ReadLicenseConfig(Path.GetDirectoryName(dataService), type));

                    // The saved key is the encrypted config text, not the line read from the file.
                    context.SetSavedLicenseKey(type, licenseKey);

                    result = new KingdomDataServiceLicense(licenseKey);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the config text followed by a newline and the type's short name, or an empty
        /// string when the file is absent.
        /// </summary>
        private string ReadLicenseConfig(string path, Type type)
        {
            // check if the license.config exists, if not - return empty
            string fileName = path + Encoding.ASCII.GetString(_config);

            if (File.Exists(fileName))
            {
                // read the contents of the file
                var reader = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read));
                string config = reader.ReadToEnd();
                reader.Close();
                // Appending the type name makes the key differ per licensed type for the same
                // config: "abc" for type Foo becomes "abc\r\nFoo" on Windows.
                config = config + Environment.NewLine + type.Name;
                return config;
            }

            return string.Empty;
        }

        private License GetRuntimeLicense(LicenseContext context, Type type)
        {
            // Deserialize may return null, hence the null check below. A missing resource leaves
            // the empty table and ends in null.
            var hashtable = new Hashtable();
            Stream manifestResourceStream = GetLicenseStream(type);

            if (manifestResourceStream != null)
            {
                // The binder throws SerializationException on any type outside its list.
                hashtable = this.Deserialize(manifestResourceStream);
                manifestResourceStream.Close();
            }

            if (hashtable != null)
            {
                foreach (string key in hashtable.Keys)
                {
                    // The first key beginning with the type's full name wins; hashtable order
                    // decides when several match. A non-string value throws InvalidCastException.
                    if (key.StartsWith(type.FullName))
                    {
                        return new KingdomDataServiceLicense((string)hashtable[key]);
                    }
                }
            }

            return null;
        }

        private static Stream GetLicenseStreamInternal(Type type)
        {
            Stream stream = null;
            // The entry assembly is null when hosted from unmanaged code, in which case the
            // licensed type's own assembly is searched.
            Assembly assembly = Assembly.GetEntryAssembly();

            if (assembly.IsNull())
            {
                assembly = Assembly.GetAssembly(type);
            }

            // The first resource name with this suffix is used and others are ignored.
            string text = assembly.GetManifestResourceNames().Where(i => i.EndsWith(".kds.licenses")).FirstOrDefault();
            if (!string.IsNullOrEmpty(text))
            {
                // perf: GetManifestResourceStream should only be called once.
                stream = assembly.GetManifestResourceStream(text);
            }

            return stream;
        }

        /// <summary>
        /// Verifies that the specified key is valid.
        /// </summary>
        /// <param name="key">The key to verify.</param>
        /// <param name="type">The <see cref="T:System.Type"/> of the object the key is being verified for.</param>
        /// <returns>
        /// true if key is a valid license key for the object; otherwise false.
        /// </returns>
        protected override bool IsKeyValid(string key, Type type)
        {
            // Prefix match only: a key starting "Ns.Widget2" is also accepted for type Ns.Widget.
            return key != null && key.StartsWith(type.FullName);
        }

        /// <summary>
        /// ASCII file-name suffixes appended to a directory path; change them as bytes.
        /// </summary>
        private byte[] _licx = new byte[] { 92, 108, 105, 99, 101, 110, 115, 101, 115, 46, 108, 105, 99, 120 };
        private byte[] _config = new byte[] { 92, 108, 105, 99, 101, 110, 115, 101, 115, 46, 99, 111, 110, 102, 105, 103 };

        private Hashtable Deserialize(Stream stream)
        {
            // The binder limits what the formatter may instantiate to the types listed in
            // LicenseResourceBinder.
            var formatter = new BinaryFormatter { Binder = new LicenseResourceBinder() };
            object obj = formatter.Deserialize(stream);
            // Expects an object array with a string first and a Hashtable second; other shapes
            // return null. An array shorter than two throws IndexOutOfRangeException, and a
            // non-Hashtable second element throws InvalidCastException.
            if (obj is object[])
            {
                var array = (object[])obj;
                if (array[0] is string)
                {
                    return (Hashtable)array[1];
                }
            }

            return null;
        }

        /// <summary>
        /// Restricts the types that may be read from a license resource.
        /// </summary>
        private sealed class LicenseResourceBinder : SerializationBinder
        {
            /// <summary>
            /// Type names must match exactly, including the array form System.Object[].
            /// </summary>
            private static readonly string[] AllowedTypeNames =
            {
                "System.Object[]",
                "System.String",
                "System.Collections.Hashtable",
                "System.Collections.IComparer",
                "System.Collections.IHashCodeProvider",
                "System.Collections.IEqualityComparer"
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Ordinal prefix check, so any mscorlib version or key token passes. Any other
                // assembly or type name throws.
                if (assemblyName != null
                    && assemblyName.StartsWith("mscorlib", StringComparison.Ordinal)
                    && AllowedTypeNames.Contains(typeName))
                {
                    // Resolved from the type name joined with the assembly name as given.
                    return Type.GetType(typeName + ", " + assemblyName);
                }

                throw new SerializationException("Unexpected type in license resource: " + typeName);
            }
        }
    }
}
