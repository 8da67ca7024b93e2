/*
 * Pairs a URL with an in-memory stream that the object creates when constructed and frees when
 * disposed. The remaining members forward Delphi object services, at instance and class level, to
 * TObjectHelper; the static ones take this type's class reference as Self.
 */
namespace TeeURL
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;

	internal partial class TCachedStream : System.IDisposable
	{
		/// <summary>
		/// Identifies where the cached data came from; nothing in this class sets it.
		/// </summary>
		public string URL;
		public Borland.Vcl.TMemoryStream Stream;

		protected internal bool Disposed_;

		public TCachedStream()
		{
			// Stream exists from construction onward, so callers can write to it without a null
			// check until Dispose.
			Stream = new Borland.Vcl.TMemoryStream();
		}

		public virtual void Dispose()
		{
			// Disposed_ makes a second Dispose do nothing, so the stream is freed only once. The
			// field still refers to the freed stream afterwards.
			if (!Disposed_)
			{
				Stream.Free();
				Disposed_ = true;
			}
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[return: TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
		public Borland.Delphi.ClassReference ClassType()
		{
			Borland.Delphi.ClassReference result = default(Borland.Delphi.ClassReference);
			result = Borland.Delphi.TObjectHelper.ClassType(this);
			return result;
		}

		/// <summary>
		/// Each class-level helper casts the CachedStreamFactory to a ClassReference and forwards
		/// it to the matching TObjectHelper call, returning that result unchanged.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(TCachedStream.CachedStreamFactory Self)
		{
			string result = default(string);
			result = Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.ClassReference)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TCachedStream.CachedStreamFactory Self, [In] string Name)
		{
			bool result = default(bool);
			result = Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.ClassReference)Self, Name);
			return result;
		}

		[TMethod(4u)]
		[return: TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
		public static Borland.Delphi.ClassReference ClassParent(TCachedStream.CachedStreamFactory Self)
		{
			Borland.Delphi.ClassReference result = default(Borland.Delphi.ClassReference);
			result = Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.ClassReference)Self);
			return result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(TCachedStream.CachedStreamFactory Self)
		{
			Type result = default(Type);
			result = Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.ClassReference)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TCachedStream.CachedStreamFactory Self, Borland.Delphi.ClassReference AClass)
		{
			bool result = default(bool);
			result = Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.ClassReference)Self, AClass);
			return result;
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TCachedStream.CachedStreamFactory Self, [In] string AName)
		{
			System.Reflection.MemberInfo result = default(System.Reflection.MemberInfo);
			result = Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.ClassReference)Self, AName);
			return result;
		}

		[TMethod(4u)]
		public static string MethodName(TCachedStream.CachedStreamFactory Self, System.Reflection.MemberInfo ACode)
		{
			string result = default(string);
			result = Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.ClassReference)Self, ACode);
			return result;
		}

		/// <summary>
		/// Instance-level field lookup and message dispatch are forwarded with this object as the
		/// target.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Running the TeeURL unit's type initializer first ensures its static state is set up
		/// before this class is used.
		/// </summary>
		static TCachedStream()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeURL.Units.TeeURL).TypeHandle);
		}
	}
}
