/*
 * Holds the drawing settings for the sides of a surface series: a brush kept on the series itself,
 * a pen owned by this object, and a flag for whether levels are used. Property setters route
 * through the Set methods, and changes to the pen or the flag make the owning series repaint.
 * Copying, persistence and class-reference queries are passed on to the TPersistentHelper and
 * TObjectHelper routines, and the nested SidesClassInfo builds instances from a series.
 */
using System;
using Borland.Vcl;
using TeeSurfa;
using TeeSurfa.Units;

namespace TeeSurfa
{
	[Borland.Delphi.TUnitName("TeeSurfa")]
	public partial class TSurfaceSides : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IPersistent
	{
		[System.ComponentModel.Browsable(true)]
		public TeCanvas.TChartBrush Brush
		{
			// Reads the brush from the owning series, so every sides object on the same series
			// sees the same brush.
			get
			{
				TeCanvas.TChartBrush result = this.GetBrush();
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetBrush(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)-1)]
		public bool Levels
		{
			get
			{
				bool result = this.FLevels;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetLevels(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TeCanvas.TChartHiddenPen Pen
		{
			get
			{
				TeCanvas.TChartHiddenPen result = this.FPen;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetPen(value);
			}
		}
		
		/// <summary>
		/// Wired as the pen's change callback in the constructor, so any edit to the pen's settings
		/// redraws the series.
		/// </summary>
		internal void CanvasChanged(object Sender)
		{
			this.ISeries.Repaint();
		}
		
		internal TeCanvas.TChartBrush GetBrush()
		{
			TeCanvas.TChartBrush result = this.ISeries.SideBrush;
			return result;
		}
		
		internal void SetBrush([System.Runtime.InteropServices.In] TeCanvas.TChartBrush Value)
		{
			this.ISeries.SideBrush = Value;
		}
		
		/// <summary>
		/// Repaints only when the value actually changes, so setting the same value again costs no
		/// redraw.
		/// </summary>
		internal void SetLevels([System.Runtime.InteropServices.In] bool Value)
		{
			if (this.FLevels != Value)
			{
				this.FLevels = Value;
				this.ISeries.Repaint();
			}
		}
		
		/// <summary>
		/// Copies the given pen's settings into the existing FPen instead of replacing it. The pen
		/// stays owned here and keeps the CanvasChanged callback attached.
		/// </summary>
		internal void SetPen([System.Runtime.InteropServices.In] TeCanvas.TChartHiddenPen Value)
		{
			((TeCanvas.TChartPen)this.FPen).Assign((System.MarshalByRefObject)Value);
		}
		
		/// <summary>
		/// The helper Create runs before any field is set. ISeries must be non-null, because Brush
		/// and every repaint dereference it.
		/// </summary>
		public TSurfaceSides(TSurfaceSeries Series)
		{
			TPersistentHelper.Create((System.MarshalByRefObject)this);
			this.ISeries = Series;
			this.FLevels = true;
			this.FPen = new TeCanvas.TChartHiddenPen(new Borland.Vcl.TNotifyEvent(this.CanvasChanged));
		}
		
		/// <summary>
		/// Disposed_ makes a second call a no-op, so the pen is freed only once.
		/// </summary>
		public virtual void Dispose()
		{
			if (! this.Disposed_) {
				((Borland.Vcl.TGraphicsObject)this.FPen).Free();
				this.Disposed_ = true;
			}
		}
		
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			// For another sides object, copies Levels and the pen's settings. The pen copy goes
			// through SetPen, so the two objects still own separate pens. Any other source falls
			// back to the generic persistent copy.
			if (Source is TSurfaceSides)
			{
				TSurfaceSides src = (TSurfaceSides)Source;
				this.FLevels = src.FLevels;
				this.Pen = src.Pen;
			}
			else
				TPersistentHelper.Assign((System.MarshalByRefObject)this, Source);
		}
		
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo((System.MarshalByRefObject)this, Dest);
		}
		
		/// <summary>
		/// The explicit interface members forward to the virtual protected ones, so an override in
		/// a subclass is also what the persistence system calls.
		/// </summary>
		void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			TPersistentHelper.DefineProperties((System.MarshalByRefObject)this, Filer);
		}
		
		void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner((System.MarshalByRefObject)this);
		}
		
		System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
		{
			return this.GetOwner();
		}
		
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath((System.MarshalByRefObject)this);
		}
		
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner((System.MarshalByRefObject)this);
		}
		
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free((object)this);
		}
		
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassReference))]
		public Borland.Delphi.ClassReference ClassType()
		{
			Borland.Delphi.ClassReference result = Borland.Delphi.TObjectHelper.ClassType((object)this);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static string ClassName(TSurfaceSides.SidesClassInfo Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.ClassReference)Self);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(TSurfaceSides.SidesClassInfo Self, [System.Runtime.InteropServices.In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.ClassReference)Self, Name);
		}
		
		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassReference))]
		public static Borland.Delphi.ClassReference ClassParent(TSurfaceSides.SidesClassInfo Self)
		{
			Borland.Delphi.ClassReference result = Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.ClassReference)Self);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static System.Type ClassInfo(TSurfaceSides.SidesClassInfo Self)
		{
			System.Type result = Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.ClassReference)Self);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(TSurfaceSides.SidesClassInfo Self, Borland.Delphi.ClassReference AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.ClassReference)Self, AClass);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TSurfaceSides.SidesClassInfo Self, [System.Runtime.InteropServices.In] string AName)
		{
			System.Reflection.MemberInfo result = Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.ClassReference)Self, AName);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static string MethodName(TSurfaceSides.SidesClassInfo Self, System.Reflection.MemberInfo ACode)
		{
			string result = Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.ClassReference)Self, ACode);
			return result;
		}
		
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			object result = Borland.Delphi.TObjectHelper.FieldAddress((object)this, AName);
			return result;
		}
		
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch((object)this, ref Message);
		}
		
		/// <summary>
		/// Runs the TeeSurfa unit's class constructor before this type is used, so that unit's
		/// setup is done first.
		/// </summary>
		static TSurfaceSides()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSurfa.Units.TeeSurfa).TypeHandle);
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class SidesClassInfo : Borland.Delphi.ClassReference
		{
			/// <summary>
			/// Virtual, so a derived class reference can build a different sides type for the same
			/// series.
			/// </summary>
			public virtual object CreateSides(TSurfaceSeries Series)
			{
				object result = new TSurfaceSides(Series);
				return result;
			}
			
			public SidesClassInfo() : base()
			{
				this.FInstanceTypeHandle = typeof(TSurfaceSides).TypeHandle;
			}
			
			/// <summary>
			/// Creates the shared ckn instance, then makes sure TSurfaceSides's own static
			/// constructor has run.
			/// </summary>
			static SidesClassInfo()
			{
				TSurfaceSides.SidesClassInfo.ckn = new TSurfaceSides.SidesClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSurfaceSides).TypeHandle);
			}
		}
	}
}
