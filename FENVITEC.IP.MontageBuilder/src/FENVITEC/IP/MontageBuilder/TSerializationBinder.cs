/*
 * Resolves serialized types from the type name alone through Type.GetType, discarding the assembly
 * name; an unresolved name yields null.
 */
using System;
using System.Runtime.Serialization;

namespace FENVITEC.IP.MontageBuilder
{
	internal class TSerializationBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			return Type.GetType(typeName);
		}

		static TSerializationBinder()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FENVITEC.IP.MontageBuilder.Units.DataReaderWriter).TypeHandle);
		}

		public TSerializationBinder()
		{
		}
	}
}
