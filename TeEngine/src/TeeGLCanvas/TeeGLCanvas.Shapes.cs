/*
 * Defines a base for shapes drawn on a TGLCanvas, and a torus built on that base. A TGLShape owns
 * its own TChartBrush and TChartPen and passes their settings to the canvas in Draw. PushMatrix
 * and PopMatrix bracket drawing so that Rotation, Elevation and Tilt affect only this shape.
 * PrepareBrush stores the brush bitmap in IBitmap and EndBrush later hands that same bitmap back
 * to the canvas, so the two calls work as a pair. Each type has a nested factory whose
 * CreateInstance builds the matching shape for a canvas.
 */
using System;

namespace TeeGLCanvas {
	using Borland.Vcl;
	using Borland.Delphi;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using TeCanvas;
	using OpenGL2.Units;
	using System.Reflection;
	using TeeProcs;

	/// <summary>
	/// Base class for all OpenGL objects to display in a TGLCanvas.
	/// </summary>
	[TUnitName("TeeGLCanvas")]
	public partial class TGLShape : MarshalByRefObject, IDisposable, IPersistent {

		/// <summary>
		/// Assigns the Brush defaults
		/// </summary>
		public TGLShape(TGLCanvas ACanvas) {
			// Persistent-object setup runs before any field is touched. The brush and pen are
			// created per shape and freed in Dispose; the brush starts white, while the pen keeps
			// its own defaults.
			TPersistentHelper.Create(this);
			FBrush = new TChartBrush(null);
			FBrush.Color = (TColor)16777215 /*clWhite*/;
			FPen = new TChartPen(null);
			Canvas = ACanvas;
		}

		/// <summary>
		/// Destroys the object and the internal brush and pen objects.
		/// </summary>
		public virtual void Dispose() {
			// Disposed_ makes repeated calls harmless: the pen and brush are freed only on the
			// first call.
			if (!Disposed_) {
				FPen.Free();
				FBrush.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Draws the object at the specified X,Y,Z position.
		/// </summary>
		public virtual void Draw(double X, double Y, double Z) {
			{
				// X, Y and Z are not used at this level. The method only pushes the pen and brush
				// settings onto the canvas.
				TTeeCanvas tmpCanvas=Canvas;
				{
					TPen tmpPen = FPen;
					tmpCanvas.AssignVisiblePenColor(FPen, tmpPen.Color);
				}
				{ 
					TChartBrush tmpBrush = FBrush;
					tmpCanvas.AssignBrush(FBrush, tmpBrush.BackColor, tmpBrush.Color);
				}
			}
		}

		/// <summary>
		/// The brush used to fill the shape.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TChartBrush Brush {
			get {
				TChartBrush rt;
				rt = FBrush;
				return rt;
			}
			set {
				SetBrush(value);
			}
		}

		internal void SetBrush(TChartBrush Value) {
			// Assign takes Value's settings into the existing brush. FBrush is never replaced, and
			// the shape does not keep a reference to Value.
			FBrush.Assign(Value);
		}

		/// <summary>
		/// The colors and style of the lines used to draw the shape.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TChartPen Pen {
			get {
				TChartPen rt;
				rt = FPen;
				return rt;
			}
			set {
				SetPen(value);
			}
		}

		internal void SetPen(TChartPen Value) {
			// As with SetBrush, the shape keeps its own pen instance, which only takes Value's
			// settings.
			FPen.Assign(Value);
		}

		/// <summary>
		/// Do not use EndBrush. Reserved for internal use.
		/// </summary>
		protected internal void EndBrush() {
			// Hands back the bitmap that the last PrepareBrush call stored in IBitmap.
			Canvas.EndBrushBitmap(IBitmap);
		}

		/// <summary>
		/// Removes the transformation matrix setting done by PushMatrix.
		/// </summary>
		protected internal void PopMatrix() {
			// Must follow a PushMatrix call; it restores the matrix saved there, which removes the
			// shape's rotations.
			OpenGL2.glPopMatrix();
		}

		/// <summary>
		/// Use Prepare... methods for internal use. Do not use.
		/// </summary>
		protected internal void PrepareBrush() {
			PrepareBrush(Brush);
		}

		/// <summary>
		/// Do not use.
		/// </summary>
		protected internal void PrepareBrush(TChartBrush ABrush) {
			// Sets the canvas colour from the brush, then keeps the brush bitmap in IBitmap so
			// that EndBrush ends the same bitmap later.
			Canvas.SetColor(ABrush.Color);
			IBitmap = ABrush.Bitmap;
			Canvas.SetBrushBitmap(IBitmap);
		}

		/// <summary>
		/// Do not use.
		/// </summary>
		protected internal void PreparePen() {
			Canvas.SetPen();
		}

		/// <summary>
		/// Do not use. Reserved for internal use.
		/// </summary>
		protected internal void PushMatrix() {
			// Saves the current matrix so PopMatrix can undo these rotations. Angles are in
			// degrees: Rotation turns about Z, Elevation about X and Tilt about Y. OpenGL applies
			// the last call to vertices first, so Tilt acts before Elevation and Rotation, and
			// reordering the calls changes the result.
			OpenGL2.glPushMatrix();
			OpenGL2.glRotated(Rotation, 0.0, 0.0, 1.0);
			OpenGL2.glRotated(Elevation, 1.0, 0.0, 0.0);
			OpenGL2.glRotated(Tilt, 0.0, 1.0, 0.0);
		}
		public void Free() {
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ClassReference))]
		public ClassReference ClassType() {
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(TGLShape.GLShapeFactory Self)  {
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TGLShape.GLShapeFactory Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(ClassReference))]
		public static ClassReference ClassParent(TGLShape.GLShapeFactory Self) {
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TGLShape.GLShapeFactory Self) {
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TGLShape.GLShapeFactory Self, ClassReference AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TGLShape.GLShapeFactory Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TGLShape.GLShapeFactory Self, MemberInfo ACode) {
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

		public virtual void Assign(MarshalByRefObject Source) {
			TPersistentHelper.Assign(this, Source);
		}

		public virtual string GetNamePath() {
			return TPersistentHelper.GetNamePath(this);
		}

		public virtual IDesignerNotify GetRootDesigner() {
			return TPersistentHelper.GetRootDesigner(this);
		}
		#endregion

		static TGLShape() {
			// Forces the TeeGLCanvas unit initialization to run before this type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(TeeGLCanvas.Units.TeeGLCanvas).TypeHandle);
		}

		#region Nested type: GLShapeFactory
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class GLShapeFactory : ClassReference {
			public GLShapeFactory() {
				FInstanceTypeHandle = typeof(TGLShape).TypeHandle;
			}

			static GLShapeFactory() {
				// Creates the single prototype factory, then makes sure TGLShape's static setup
				// has run.
				Prototype = new GLShapeFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TGLShape).TypeHandle);
			}

			public virtual object CreateInstance(TGLCanvas ACanvas) {
				object rt;
				rt = new TGLShape(ACanvas);
				return rt;
			}
		}
		#endregion
	}

	/// <summary>
	/// A torus object to place in a TGLCanvas.
	/// A torus is a ring shape with varying width.
	/// </summary>
	[TUnitName("TeeGLCanvas")]
	public partial class TGLTorus : TGLShape {

		public TGLTorus(TGLCanvas ACanvas) : base(ACanvas) {
			// These defaults feed DrawCap: Sides = 10 means each cap loop reads ten entries of
			// SideAngles and Inners, and XRadius + Inner = 150 is the radius of the fan's first
			// vertex.
			Inner = 50;
			XRadius = 100;
			YRadius = 100;
			Rings = 30;
			Sides = 10;
			TotalAngle = 360;
			BevelFactor = 100;
		}

		[Browsable(false)]
		public event TNotifyEvent OnFill {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				// Only one handler is kept. Adding replaces any previous handler instead of
				// chaining, and removing clears it only when the given handler is the stored one.
				set_OnFill(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if (get_OnFill() == value)
					set_OnFill(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnFill() {
			TNotifyEvent rt;
			rt = FOnFill;
			return rt;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnFill(TNotifyEvent Value) {
			FOnFill = Value;
		}

		/// <summary>
		/// Emits one flat cap as a triangle fan at Angle, given in radians as SinCos expects.
		/// SideAngles and Inners must hold at least Sides entries.
		/// </summary>
		private static void DrawCap([In] TGLTorus Self, [In] ref CullingState State, [In] double Angle, bool Inverted) {
			// Face culling is switched on only for this cap and switched off again at the end, so
			// State.CanCull decides whether the cap's back faces are dropped.
			if (State.CanCull) {
				OpenGL2.glEnable(2884U /*GL_CULL_FACE*/);
			}
			// Draw the cap that closes the ring at Angle
			OpenGL2.glBegin(6U /*GL_TRIANGLE_FAN*/);
			int i=0, stop=0;
			double s=0.0, T=0.0, C=0.0;

			// T receives the sine and C the cosine of Angle. The fan's first vertex is
			// (C*(XRadius+Inner), T*(YRadius+Inner), 0); with the constructor defaults and Angle 0
			// that is (150, 0, 0).
			global::Borland.Vcl.Units.Math.SinCos(Angle, ref T, ref C);

			OpenGL2.glVertex3d(C*(Self.XRadius+Self.Inner),
			T*(Self.YRadius+Self.Inner),0.0);

			double c=0.0;

			// Inverted walks the sides backwards, which reverses the winding order so the cap's
			// front face points the other way; this matters when culling is on.
			if (Inverted) {
				for (i=Self.Sides-1; i>=0; i--) {
					// Here c receives the sine and s the cosine of the side angle. s*Inners[i]
					// moves the point outward in the ring plane and c*Inners[i] lifts it along Z.
					// For a side angle of 0 the point is (C*(XRadius+Inners[i]),
					// T*(YRadius+Inners[i]), 0).
					global::Borland.Vcl.Units.Math.SinCos(Self.SideAngles[i],ref c,ref s);
					OpenGL2.glVertex3d( C*(Self.XRadius+s*Self.Inners[i]),
						T*(Self.YRadius+s*Self.Inners[i]),c*Self.Inners[i]);
				}
			}
			else {
				for (i=0, stop=Self.Sides-1; i<=stop; i++) {
					global::Borland.Vcl.Units.Math.SinCos(Self.SideAngles[i],ref c,ref s);
					OpenGL2.glVertex3d( C*(Self.XRadius+s*Self.Inners[i]),
						T*(Self.YRadius+s*Self.Inners[i]),c*Self.Inners[i]);
				}
			}
			OpenGL2.glEnd();
			// Ends the brush bitmap stored in IBitmap by the last PrepareBrush call.
			Self.EndBrush();
			if (State.CanCull) {
				OpenGL2.glDisable(2884U /*GL_CULL_FACE*/);
			}
		}

		static TGLTorus() {
			RuntimeHelpers.RunClassConstructor(typeof(TeeGLCanvas.Units.TeeGLCanvas).TypeHandle);
		}
		#region Nested type: GLTorusFactory
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class GLTorusFactory : TGLShape.GLShapeFactory {
			public GLTorusFactory() {
				FInstanceTypeHandle = typeof(TGLTorus).TypeHandle;
				// Links this factory to the base shape factory's prototype as its class parent.
				FClassParent = TGLShape.GLShapeFactory.Prototype;
			}

			static GLTorusFactory() {
				Prototype = new GLTorusFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TGLTorus).TypeHandle);
			}

			/// <summary>
			/// Returning a TGLTorus here lets code that holds only a GLShapeFactory reference build
			/// a torus.
			/// </summary>
			public override object CreateInstance(TGLCanvas ACanvas) {
				object rt;
				rt = new TGLTorus(ACanvas);
				return rt;
			}
		}
		#endregion
	}
}
