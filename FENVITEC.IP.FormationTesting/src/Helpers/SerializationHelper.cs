using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Reflection;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.FormationTesting.Helpers
{
    /// <summary>
    /// A helper class to aid in serializing objects to a binary file
    /// </summary>
    public static class SerializationHelper
    {
        /// <summary>
        /// This method performs the serialization of the passed object to a file, the 
        /// object must be marked with the attribute [Serializable]
        /// </summary>
        /// <param name="filePath">The path to the serialized file</param>
        /// <param name="obj">The object to be serialized</param>
        public static void SaveToFile(string filePath, object obj)
        {
            // Create a file to save the serialized object to
            FileStream eventsFile = new FileStream(filePath, FileMode.Create);
            // Create the Formatter for the operation, since context info is 
            //  being supplied with a back up, we can create our object to 
            //  resolve version incompatibilities
            BinaryFormatter binFormatter = new BinaryFormatter(null,
                  new StreamingContext(StreamingContextStates.File));
            binFormatter.Binder = new VersionIndependentBinder();
            binFormatter.AssemblyFormat = FormatterAssemblyStyle.Simple;

            try
            {
                // Now serialize the node tree to the file
                binFormatter.Serialize(eventsFile, obj);
            }
            catch (SerializationException ex)
            {
                Console.WriteLine("Failed to serialize. Reason: " + ex.Message);
                throw;
            }
            finally
            {
                eventsFile.Close();
            }
        }

        /// <summary>
        /// This method performs the deserialization of a file into the returned object
        /// </summary>
        /// <param name="filePath">the path to the serialized file</param>
        /// <returns>The deserialized object</returns>
        public static object LoadFromFile(string filePath)
        {
            // Deserialize from file
            object deserialized = null;
            // Open the file containing the data that we want to deserialize.
            FileStream someFile = new FileStream(filePath, FileMode.Open);
            // Add an assembly resolve event handler
            ResolveEventHandler ah = new ResolveEventHandler(CurrentDomain_AssemblyResolveEventHandler);
            AppDomain.CurrentDomain.AssemblyResolve += ah;

            try
            {
                // Create an IFormatter, and pass it context information in case we need to get back-ups,
                //  also pass it the customer binder which assist the deserializer in resolving version
                //  incompatibilities
                BinaryFormatter binFormatter = new BinaryFormatter(null,
                  new StreamingContext(StreamingContextStates.File));
                binFormatter.Binder = new FileTypesBinder();
                binFormatter.AssemblyFormat = FormatterAssemblyStyle.Simple;

                //Create a surrogate selector which will assist with the deserialization of classes which have
                //  undergone extensive modification without simply adding functionality.
                SurrogateSelector ss = new SurrogateSelector();
                ss.AddSurrogate(  // for NumericFormat
                    typeof(NumericFormat),
                    new StreamingContext(StreamingContextStates.All),
                    new NumericFormat.NumericFormatSerializationSurrogate());
                Type internalType = Type.GetType("System.Reflection.MemberInfoSerializationHolder", false);
                ss.AddSurrogate(   // for MemberInfoSerializationHolder
                    internalType,
                    new StreamingContext(StreamingContextStates.All),
                    new MemberInfoSerializationHolderSurrogate());
                internalType = Type.GetType("System.DelegateSerializationHolder", false);
                ss.AddSurrogate( // for DelegateSerializationHolder
                   internalType,
                   new StreamingContext(StreamingContextStates.All),
                   new DelegateSerializationHolderSurrogate());

                // Tell the formatter to use the surrogate.
                binFormatter.SurrogateSelector = ss;

                // Deserialize the object from the file and 
                // assign the reference to the local variable.
                deserialized = binFormatter.Deserialize(someFile);
            }
            catch (SerializationException ex)
            {
                Console.WriteLine("Failed to deserialize. Reason: " + ex.Message);
                throw;
            }
            finally
            {
                someFile.Close();
                // remove the assemblywatcher
                AppDomain.CurrentDomain.AssemblyResolve -= ah;
            }
            return deserialized;
        }

        /// <summary>
        /// This method resolves the assembly of the type passed to the deserializer, even if
        /// the assembly is changed (ignoring version numbers).
        /// </summary>
        /// <param name="sender">the object calling the event</param>
        /// <param name="args">the event arguments</param>
        /// <returns>The matching loaded assembly, or null</returns>
        private static Assembly CurrentDomain_AssemblyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            Assembly MyAssembly = null;
            string AssemblyToken = args.Name.Split(',')[0];
            Assembly[] Assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (Assembly i in Assemblies)
            {
                if (AssemblyToken == i.FullName.Split(',')[0])
                {
                    MyAssembly = i;
                    break;
                }
            }
            // ensures that the null value is captured during the RaiseEvent and assigned.
            return MyAssembly;
        }

        /// <summary>
        /// Reads only the types that the module's files and stored projects hold: those of this
        /// part, of the units and of the API interfaces, the framework lists, dictionaries and
        /// comparers that keep them, the holders of their delegates and the pick bitmaps. A file
        /// that names any other type is refused before its objects are made.
        /// </summary>
        internal class FileTypesBinder : VersionIndependentBinder
        {
            private static readonly Type[] FrameworkTypes =
            {
                typeof(List<>), typeof(Dictionary<,>), typeof(KeyValuePair<,>),
                EqualityComparer<string>.Default.GetType().GetGenericTypeDefinition(),
                EqualityComparer<object>.Default.GetType().GetGenericTypeDefinition(),
                Type.GetType("System.DelegateSerializationHolder"), Type.GetType("System.DelegateSerializationHolder+DelegateEntry"),
                Type.GetType("System.Reflection.MemberInfoSerializationHolder"), typeof(System.Drawing.Bitmap)
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = base.BindToType(assemblyName, typeName);
                if (type == null || !Admits(type))
                    throw new SerializationException("A formation testing file holds no " + typeName);
                return type;
            }

            private static bool Admits(Type type)
            {
                if (type.IsArray)
                    return Admits(type.GetElementType());
                if (type.IsPrimitive || type == typeof(string) || type.Assembly == typeof(SerializationHelper).Assembly
                    || type.Assembly == typeof(NumericFormat).Assembly || type.Assembly == typeof(FENVITEC.IP.API.IDiscriminator).Assembly)
                    return true;
                return FrameworkTypes.Contains(type.IsGenericType ? type.GetGenericTypeDefinition() : type) && type.GetGenericArguments().All(Admits);
            }
        }

    }
}
