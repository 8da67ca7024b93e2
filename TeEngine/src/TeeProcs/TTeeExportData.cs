/*
 * Provides a base for exporting data as text: a subclass supplies the text by overriding AsString,
 * and the clipboard, file and stream methods all take their content from it. SaveToFile opens a
 * file stream and passes it to SaveToStream, which converts the string to bytes and writes them.
 * The remaining members hand persistence and class-identity work to helper classes, and a nested
 * class reference creates instances on request.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace TeeProcs
{
	[TUnitNameAttribute("TeeProcs")]
	public class TTeeExportData : MarshalByRefObject, Borland.Vcl.IPersistent
	{
		/// <summary>
		/// Returns an empty string here, so without an override the clipboard gets empty text and
		/// saving writes no content.
		/// </summary>
		public virtual string AsString()
		{
			string result = "";
			return result;
		}
		
		public virtual void CopyToClipboard()
		{
			Borland.Vcl.Units.Clipbrd.Clipboard().AsText = this.AsString();
		}
		
		public virtual void SaveToFile([In] string FileName)
		{
			// The stream is created with the mode value 65535 as given; the finally block frees it
			// even when SaveToStream throws.
			Borland.Vcl.TFileStream AStream = new Borland.Vcl.TFileStream(FileName, 65535);
			try {
				this.SaveToStream(AStream);
			}
			finally {
				AStream.Free();
			}
		}
		
		public virtual void SaveToStream(Borland.Vcl.TStream AStream)
		{
			// The whole AsString result is converted at once; the null check keeps a null array
			// from failing on Length and writes a count of zero instead.
			var Bytes = Borland.Delphi.Units.System.BytesOf(this.AsString());
			AStream.Write(Bytes, (Bytes != null)?Bytes.Length:0);
		}
	
			
	#region "Generated .NET for Delphi implementation"
		
		/// <summary>
		/// Flag passed to TMethodAttribute on the static class-level methods below, each of which
		/// takes the class reference as Self.
		/// </summary>
		private const uint StaticMethodFlags = 4;
		
		static TTeeExportData() {
			// Forces the TeeProcs unit's static constructor to run before this type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
		}
		
		public TTeeExportData() : base()
		{
			// Sets up this instance with the persistence helper that the Assign, AssignTo,
			// DefineProperties and GetOwner members below call.
			Borland.Vcl.TPersistentHelper.Create(this);
		}
		
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
			{ Borland.Vcl.TPersistentHelper.AssignTo(this, Dest); }
		/// <summary>
		/// Explicit interface members forward to the virtual methods, so overrides in subclasses
		/// are reached through IPersistent too.
		/// </summary>
		void Borland.Vcl.IPersistent.AssignTo(MarshalByRefObject Dest) { this.AssignTo(Dest); }
		
		public virtual void Assign(MarshalByRefObject Source)
			{ Borland.Vcl.TPersistentHelper.Assign(this, Source); }
		
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
			{ Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer); }
		void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer) { this.DefineProperties(Filer); }
		
		public virtual string GetNamePath()
			{ return Borland.Vcl.TPersistentHelper.GetNamePath(this); }
		
		protected internal virtual MarshalByRefObject GetOwner()
			{ return Borland.Vcl.TPersistentHelper.GetOwner(this); }
		MarshalByRefObject Borland.Vcl.IPersistent.GetOwner() { return this.GetOwner(); }
		
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
			{ return Borland.Vcl.TPersistentHelper.GetRootDesigner(this); }
		
		public void Free()
			{ TObjectHelper.Free(this); }
		
		[return: TAliasTypeAttribute(typeof(ClassReference))]
		public ClassReference ClassType()
			{ return TObjectHelper.ClassType(this); }
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class TeeExportDataClassRef : ClassReference
		{
			static TeeExportDataClassRef() {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTeeExportData).TypeHandle);
			}
			public TeeExportDataClassRef() : base()
			{
				this.FInstanceTypeHandle = typeof(TTeeExportData).TypeHandle;
			}
			/// <summary>
			/// Built when the class reference type initialises, which first runs TTeeExportData's
			/// static constructor through the call above.
			/// </summary>
			static TeeExportDataClassRef SingletonInstance = new TeeExportDataClassRef();
			
			public virtual object CreateInstance()
				{ return new TTeeExportData(); }
		}
		
		[TMethodAttribute(StaticMethodFlags)]
		public static string ClassName(TeeExportDataClassRef Self)
			{ return TObjectHelper.ClassName(Self); }
		
		[TMethodAttribute(StaticMethodFlags)]
		public static bool ClassNameIs(TeeExportDataClassRef Self, [In] string Name)
			{ return TObjectHelper.ClassNameIs(Self, Name); }
		
		[TMethodAttribute(StaticMethodFlags)]
		[return: TAliasTypeAttribute(typeof(ClassReference))]
		public static ClassReference ClassParent(TeeExportDataClassRef Self)
			{ return TObjectHelper.ClassParent(Self); }
		
		[TMethodAttribute(StaticMethodFlags)]
		public static System.Type ClassInfo(TeeExportDataClassRef Self)
			{ return TObjectHelper.ClassInfo(Self); }
		
		[TMethodAttribute(StaticMethodFlags)]
		public static bool InheritsFrom(TeeExportDataClassRef Self, ClassReference AClass)
			{ return TObjectHelper.InheritsFrom(Self, AClass); }
		
		[TMethodAttribute(StaticMethodFlags)]
		public static System.Reflection.MemberInfo MethodAddress(TeeExportDataClassRef Self, [In] string AName)
			{ return TObjectHelper.MethodAddress(Self, AName); }
		
		[TMethodAttribute(StaticMethodFlags)]
		public static string MethodName(TeeExportDataClassRef Self, System.Reflection.MemberInfo ACode)
			{ return TObjectHelper.MethodName(Self, ACode); }
		public object FieldAddress([In] string AName)
			{ return TObjectHelper.FieldAddress(this, AName); }
		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
		
	#endregion
	
	} /* TTeeExportData */
}
