/*
 * Reads and writes model objects as binary-formatter streams, with a file-name overload for each
 * direction. Every load goes through DoDeserialize, which tries the formatter first and then falls
 * back to TDrawingSurface.Load from the start of the stream. It keeps the result only if its exact
 * runtime type is one of the ten registered in the static constructor. Deserialization and load
 * failures are traced and returned as null rather than thrown.
 */
#define TRACE
using System;
using Borland.Delphi;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using FENVITEC.IP.MontageModel;
using FENVITEC.IP.MontageBuilder.UI;

namespace FENVITEC.IP.MontageBuilder
{
	public partial class TDataReaderWriter
	{
		/// <summary>
		/// Accepted result types, filled once by the static constructor; lookup is by exact type,
		/// so a subclass of a listed type is rejected.
		/// </summary>
		private static Type[] types;

		[Borland.Delphi.TMethod(4)]
		private static object DoDeserialize(MetaClass Self, Stream stm)
		{
			object result = default(object);
			Exception deserializeError, loadError;

			// The binder resolves each type by name alone, ignoring the assembly name stored in
			// the stream.
			IFormatter formatter = new BinaryFormatter();
			formatter.Binder = new TSerializationBinder();
			try
			{
				result = formatter.Deserialize(stm);
			}
			catch(Exception E)
			{
				global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
				deserializeError = E;
				System.Diagnostics.Trace.WriteLine(deserializeError.Message);
				global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
			}
			// Reached when the formatter threw or produced null; the stream is rewound to position
			// 0, not to where it stood on entry, so it must be seekable and the data must start at
			// 0.
			if (result == null)
			{
				try
				{
					stm.Position = 0;
					result = TDrawingSurface.Load(stm);
				}
				catch(Exception E)
				{
					global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
					loadError = E;
					System.Diagnostics.Trace.WriteLine(loadError.Message);
					result = null;
					global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
				}
			}
			// Example: a stream holding a TShapeCollection gives index 2 and is returned; one
			// holding a string gives -1 and yields null.
			if ((result != null) && (Array.IndexOf(types, result.GetType()) < 0))
				result = null;
			// The caller's stream is closed before returning, so it cannot be reused afterwards.
			stm.Close();
			return result;
		}

		static TDataReaderWriter()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FENVITEC.IP.MontageBuilder.Units.DataReaderWriter).TypeHandle);
			{
				Type[] oldTypes = types;
				// Grows the array to ten slots, keeping up to ten existing entries, before the
				// assignments below overwrite slots 0 to 9.
				Type[] newTypes = new Type[10];
				if (oldTypes != null)
				{
					Int32 count = oldTypes.Length;
					if (count > 10)
						count = 10;
					if (count > 0)
						Array.Copy(oldTypes, newTypes, count);
				}
				types = newTypes;
			}
			types[0] = typeof(TDrawingWorkSpace);
			types[1] = typeof(TDrawingSurface);
			types[2] = typeof(TShapeCollection);
			types[3] = typeof(TLine);
			types[4] = typeof(TRectangle);
			types[5] = typeof(TTextBox);
			types[6] = typeof(TImage);
			types[7] = typeof(TEllipse);
			types[8] = typeof(TTriangle);
			types[9] = typeof(TGroup);
		}

		public static object Load(Stream stm)
		{
			return DoDeserialize(MetaClass.Instance, stm);
		}
		public static object Load(string filename)
		{
			FileStream fs = default(FileStream);
			object result = default(object);

			result = null;
			try
			{
				// FileMode.Open throws if the file is missing, and that exception is not caught
				// here, unlike deserialization errors.
				fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
				result = Load(fs);
			}
			finally
			{
				if (fs != null)
					fs.Close();
			}
			return result;
		}
		public static object ParseModelType(string shapeString)
		{
			object result = default(object);

			MemoryStream stream = new MemoryStream();
			// Each character becomes one ASCII byte; characters outside 0 to 127 are replaced.
			byte[] byteArray = Encoding.ASCII.GetBytes(shapeString);
			stream.Write(byteArray, 0, (!((byteArray == null))) ? byteArray.Length : 0);
			stream.Position = 0;
			result = DoDeserialize(MetaClass.Instance, stream);
			stream.Close();
			return result;
		}
		public static void Save(Stream stm, object obj)
		{
			// Writes with a default formatter and no binder, so types are recorded with assembly
			// names that the loading binder ignores.
			IFormatter formatter = new BinaryFormatter();
			formatter.Serialize(stm, obj);
		}
		public static void Save(string filename, object obj)
		{
			FileStream fs = default(FileStream);

			try
			{
				// FileMode.Create replaces any existing file of that name.
				fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
				Save(fs, obj);
			}
			finally
			{
				if (fs != null)
					fs.Close();
			}
		}


		/// <summary>
		/// These members only forward to TObjectHelper, passing this instance or the MetaClass
		/// Self.
		/// </summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[Borland.Delphi.TMethod(4)]
		public static string ClassName(MetaClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[Borland.Delphi.TMethod(4)]
		public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[Borland.Delphi.TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Borland.Delphi.TMethod(4)]
		public static global::System.Type ClassInfo(MetaClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Borland.Delphi.TMethod(4)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Borland.Delphi.TMethod(4)]
		public static global::System.Reflection.MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[Borland.Delphi.TMethod(4)]
		public static string MethodName(MetaClass Self, global::System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
