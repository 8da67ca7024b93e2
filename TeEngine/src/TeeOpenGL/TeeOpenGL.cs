/*
 * Holds settings objects for an OpenGL chart component. TGLPosition is an XYZ value type with its
 * own factory, and TGLLight keeps a light's Color and Visible state. TGLLight's setters repaint
 * the owning TTeeOpenGL only when a value actually changes, while Assign copies the fields
 * directly and does not repaint. GLColor turns the stored colour into the four floats OpenGL
 * expects, and each factory's CreateInstance builds the matching object.
 */
using System;

namespace TeeOpenGL {
	using Borland.Vcl;
	using Borland.Delphi;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using TeCanvas;
	using System.Reflection;
	using TeeProcs;

	/// <summary>
	/// A class to store X, Y and Z values within a TTeeOpenGL component.
	/// </summary>
	[TUnitName("TeeOpenGL")]
	public partial class TGLPosition : TFloatXYZ {
		static TGLPosition() {
			// Forces the TeeOpenGL unit initialization before TGLPosition is first used.
			RuntimeHelpers.RunClassConstructor(typeof(TeeOpenGL.Units.TeeOpenGL).TypeHandle);
		}

		public TGLPosition() {
		}
		#region Nested type: GLPositionFactory
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class GLPositionFactory : TFloatXYZ.FloatXYZClass {
			public GLPositionFactory() {
				FInstanceTypeHandle = typeof(TGLPosition).TypeHandle;
				FClassParent = bzv;
			}

			static GLPositionFactory() {
				Prototype = new GLPositionFactory();
				// Creates the prototype factory, then makes sure TGLPosition's static setup has
				// run.
				RuntimeHelpers.RunClassConstructor(typeof(TGLPosition).TypeHandle);
			}

			public virtual object CreateInstance() {
				object rt;
				rt = new TGLPosition();
				return rt;
			}
		}
		#endregion
	}

	[TUnitName("TeeOpenGL")]
	public partial class TGLLight : MarshalByRefObject, IPersistent {

		public TGLLight(TTeeOpenGL AOwner) {
			TPersistentHelper.Create(this);
			// Both setters call IOwner.Repaint, so AOwner must be non-null before Color or Visible
			// changes.
			IOwner = AOwner;
			// Starts as silver, matching the declared default value of the Color property,
			// so the colour is written when streamed only if it differs from silver.
			FColor = (TColor)12632256 /*clSilver*/;
		}

		protected internal void SetColor(TColor Value) {
			// The equality check skips the repaint when the same colour is set again; for example,
			// assigning silver to a fresh light does nothing.
			if (FColor != Value) {
				FColor = Value;
				IOwner.Repaint();
			}
		}

		protected internal void SetVisible(bool Value) {
			// Repaints only when the flag actually flips; setting the same value is a no-op.
			if (FVisible != Value) {
				FVisible = Value;
				IOwner.Repaint();
			}
		}

		public virtual void Assign(MarshalByRefObject Source) {
			// Another TGLLight is copied field by field, bypassing SetColor and SetVisible, so no
			// repaint happens and the caller must repaint if needed. Any other source goes to the
			// generic persistent assign.
			if (Source is TGLLight)
			{
				TGLLight ot = Source as TGLLight;
				FColor = ot.Color;
				FVisible = ot.Visible;
			}
			else {
				TPersistentHelper.Assign(this, Source);
			}
		}

		/// <summary>
		/// Fills Value with the Color property as OpenGL RGBA components.
		/// </summary>
		public void GLColor(ref float[] Value) {
			// ColorToRGB resolves FColor to a plain RGB value before the bytes are split out. Each
			// byte (0..255) is multiplied by 1/255 to give 0.0..1.0, so 255 becomes 1.0 and 128
			// about 0.502. Value must already hold at least four elements, because it is filled in
			// place, not allocated.
			TColor rgb = (TColor)Borland.Vcl.Units.Graphics.ColorToRGB(FColor);
			Value[0] = (float)(((uint)Borland.Vcl.Units.Windows.GetRValue((uint)(int)rgb)) * 0.00392156862745098);
			Value[1] = (float)(((uint)Borland.Vcl.Units.Windows.GetGValue((uint)(int)rgb)) * 0.00392156862745098);
			Value[2] = (float)(((uint)Borland.Vcl.Units.Windows.GetBValue((uint)(int)rgb)) * 0.00392156862745098);
			// Alpha is fixed at 1, so the resulting colour is fully opaque.
			Value[3] = 1F;
		}

		/// <summary>
		/// Specifies the color of the light.
		/// </summary>
		[DefaultValue(12632256)]
		[Browsable(true)]
		public TColor Color {
			get {
				TColor rt;
				rt = FColor;
				return rt;
			}
			set {
				SetColor(value);
			}
		}

		/// <summary>
		/// Specifies if the light is visible or not.
		/// </summary>
		[Browsable(true)]
		public bool Visible {
			get {
				bool rt;
				rt = FVisible;
				return rt;
			}
			set {
				SetVisible(value);
			}
		}
		public void Free() {
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ClassReference))]
		public ClassReference ClassType() {
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(TGLLight.GLLightFactory Self)  {
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TGLLight.GLLightFactory Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(ClassReference))]
		public static ClassReference ClassParent(TGLLight.GLLightFactory Self) {
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TGLLight.GLLightFactory Self) {
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TGLLight.GLLightFactory Self, ClassReference AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TGLLight.GLLightFactory Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TGLLight.GLLightFactory Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		#region IPersistent Members

		protected internal virtual void AssignTo(MarshalByRefObject Dest) {
			TPersistentHelper.AssignTo(this, Dest);
		}

		void IPersistent.AssignTo(MarshalByRefObject Dest) {
			AssignTo(Dest);
		}

		protected internal virtual void DefineProperties(TFiler Filer) {
			TPersistentHelper.DefineProperties(this, Filer);
		}

		void IPersistent.DefineProperties(TFiler Filer) {
			DefineProperties(Filer);
		}

		protected internal virtual MarshalByRefObject GetOwner() {
			return TPersistentHelper.GetOwner(this);
		}

		MarshalByRefObject IPersistent.GetOwner() {
			return GetOwner();
		}

		public virtual string GetNamePath() {
			return TPersistentHelper.GetNamePath(this);
		}

		public virtual IDesignerNotify GetRootDesigner() {
			return TPersistentHelper.GetRootDesigner(this);
		}
		#endregion

		static TGLLight() {
			// Forces the TeeOpenGL unit initialization before TGLLight is first used.
			RuntimeHelpers.RunClassConstructor(typeof(TeeOpenGL.Units.TeeOpenGL).TypeHandle);
		}

		#region Nested type: GLLightFactory
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class GLLightFactory : ClassReference {
			public GLLightFactory() {
				FInstanceTypeHandle = typeof(TGLLight).TypeHandle;
			}

			static GLLightFactory() {
				// One prototype per factory class, created before TGLLight's own static setup
				// runs.
				Prototype = new GLLightFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TGLLight).TypeHandle);
			}

			/// <summary>
			/// Builds a light bound to AOwner, which its setters will repaint.
			/// </summary>
			public virtual object CreateInstance(TTeeOpenGL AOwner) {
				object rt;
				rt = new TGLLight(AOwner);
				return rt;
			}
		}
		#endregion
	}
}
